// Stand-in for the Unity engine API (UnityEngine.Time, UnityEngine.Input, UnityEngine.Screen): frame time and plain settings.
namespace UnityEngine
{
	/// <summary>
	/// Advanced by EngineHost.Frame; reset by EngineHost.Boot.
	/// </summary>
	public static class Time
	{
		/// <summary>Seconds of scaled time since Boot.</summary>
		public static float time { get; internal set; }

		/// <summary>This frame's step, already multiplied by timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>
	/// There are no touches unless a host sets them.
	/// </summary>
	public static class Input
	{
		public static int touchCount { get; set; }
	}

	/// <summary>
	/// Screen size in pixels: plain settings a host may change (1280 x 720 after Boot).
	/// </summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;

		public static int height { get; set; } = 720;
	}

	/// <summary>
	/// The screen's orientation; the game names the type only.
	/// </summary>
	public enum ScreenOrientation
	{
	}
}
