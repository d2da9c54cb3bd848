using UnityEngine;

/// <summary>
/// Where a doober (a collected reward flying across the screen) lands. isHUD is true when the
/// target sits on the HUD canvas rather than in the scene.
/// </summary>
public class DooberTarget
{
	public DooberTarget( Transform tTarget, bool bIsHUD )
	{
		target	= tTarget;
		isHUD	= bIsHUD;
	}


	public Transform	target	{ get; private set; }
	public bool			isHUD	{ get; private set; }
}
