using UnityEngine;

/// <summary>
/// Scene-wide settings. When m_SceneCamera is set, the HUD renders with it instead of Camera.main.
/// The most recently enabled instance is reachable through get; if none is enabled, get creates
/// one with no scene camera.
/// </summary>
public class ZEnvironment : MonoBehaviour
{
	private static ZEnvironment ms_Instance;

	public static ZEnvironment get
	{
		get
		{
			if (ms_Instance == null)
			{
				new GameObject("ZEnvironment").AddComponent<ZEnvironment>();
			}
			return ms_Instance;
		}
	}

	public Camera m_SceneCamera;

	void OnEnable()
	{
		ms_Instance = this;
	}

	void OnDisable()
	{
		if (ms_Instance == this)
		{
			ms_Instance = null;
		}
	}
}
