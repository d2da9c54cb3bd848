// Stand-in for the ZIGD2DTK toolkit's namespace: the game imports it and uses none of its types.
namespace ZIGD2DTK
{
	/// <summary>
	/// Holds the namespace in this assembly so that importing it compiles; nothing uses it.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
