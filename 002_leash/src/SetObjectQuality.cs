/*
 * Deactivates this object on Awake when the game's quality level ranks below m_RequiredQuality.
 */
using UnityEngine;
using leash.game;

public class SetObjectQuality : MonoBehaviour
{
	public eQuality m_RequiredQuality = eQuality.normal;

	void Awake()
	{
		if (Game.Get.qualityLevel < m_RequiredQuality)
		{
			gameObject.SetActive(false);
		}
	}
}
