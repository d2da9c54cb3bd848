// Stand-in for the Unity engine API (UnityEngine.SocialPlatforms.Impl): the game imports this namespace and uses none of its types.
namespace UnityEngine.SocialPlatforms.Impl
{
	/// <summary>
	/// Holds the namespace in this assembly so that importing it compiles; nothing uses it.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
