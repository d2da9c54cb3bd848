using UnityEngine;

/// <summary>
/// Runtime log lines of the game, through the engine's Debug log.
/// </summary>
public static class RtsLog
{
	public static void warning(string msg)
	{
		Debug.LogWarning(msg);
	}
}
