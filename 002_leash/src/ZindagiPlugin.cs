using leash.zindagiplugin;

public class ZindagiPlugin {
	
	private static IZindagiPlugin s_Instance;
	
	public static IZindagiPlugin Instance 
	{
		get {
#if !UNITY_EDITOR
			if (s_Instance == null)
			{
#if UNITY_ANDROID || UNITY_EDITOR_LINUX
				s_Instance = new AndroidZindagiPlugin();
#elif UNITY_IPHONE
				s_Instance = new AppleZindagiPlugin();
#elif UNITY_WINRT || UNITY_STANDALONE_WIN
				s_Instance = new SteamZindagiPlugin();
#endif
			}
#endif
			return s_Instance;
		}
	}
	
	public enum EAudioState
	{
		Invaild = -1,
		Unplugged = 0,
		Plugged = 1,
	}
}
