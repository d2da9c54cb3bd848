using UnityEngine;
using leash.game.ui;

/// <summary>
/// The game's UI subsystem: the HUD canvas and UI timings, plus helpers for UI objects.
/// </summary>
public class UIGlobal : IUIGlobal
{
	public UIGlobal(Canvas hudCanvas)
	{
		HUDCanvas = hudCanvas;
	}

	public Canvas HUDCanvas { get; private set; }

	public float TotalCounterSpinTime { get; set; } = 1.0f;

	/// <summary>
	/// Sets the object active or inactive; a null object is left alone.
	/// </summary>
	public static void setActiveSafe(GameObject go, bool bActive)
	{
		if (go != null)
		{
			go.SetActive(bActive);
		}
	}
}
