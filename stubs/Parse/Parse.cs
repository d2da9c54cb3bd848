// Stand-in for the Parse SDK's namespace: the game imports it and uses none of its types.
namespace Parse
{
	/// <summary>
	/// Holds the namespace in this assembly so that importing it compiles; nothing uses it.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
