using UnityEngine;

/// <summary>
/// A power-up button on the puzzle HUD. m_PulseRoot is the transform the final-moves pulse scales.
/// </summary>
public class UIPowerup : MonoBehaviour
{
	public Transform m_PulseRoot;

	/// <summary>
	/// The equipped inventory entry this button stands for, set by setup.
	/// </summary>
	public PowerupInventoryEvent.Inventory inventory { get; private set; }

	public void setup(PowerupInventoryEvent.Inventory pInventory)
	{
		inventory = pInventory;
	}
}
