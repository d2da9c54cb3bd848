using UnityEngine;

/// <summary>
/// Developer switches set on the scene's setup object. m_ShowPuzzleResourceName shows the level's
/// name on the puzzle HUD from the start. The most recently enabled instance is reachable through
/// get; if none is enabled, get creates one with every switch off.
/// </summary>
public class TestSetup : MonoBehaviour
{
	private static TestSetup ms_Instance;

	public static TestSetup get
	{
		get
		{
			if (ms_Instance == null)
			{
				new GameObject("TestSetup").AddComponent<TestSetup>();
			}
			return ms_Instance;
		}
	}

	public bool m_ShowPuzzleResourceName;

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
