// Stand-in for the Unity engine API (UnityEngine.Social): the social platform in use.
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>The platform calls go to; null after EngineHost.Boot until the game sets one.</summary>
		public static ISocialPlatform Active { get; set; }
	}
}
