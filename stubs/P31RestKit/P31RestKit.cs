// Stand-in for Prime31's P31RestKit: the game imports this namespace and uses none of its types.
namespace P31RestKit
{
	/// <summary>
	/// Holds the namespace in this assembly so that importing it compiles; nothing uses it.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
