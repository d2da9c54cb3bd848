/*
 * Activates a configured list of GameObjects when this object receives the selected input message
 * (click, press or release). Each handler proceeds only if the component is enabled and its
 * trigger matches. OnTrigger then activates the list at once or, for a positive delay, from a
 * coroutine after that many seconds.
 */
#define ENABLE_LOG_ERROR

using UnityEngine;
using System.Collections;
using leash.core.common;
using leash.core;
using leash.core.behaviour;
using leash.core.logging;
using leash.game;
using leash.game.attachable;
using leash.game.displayobject;
using leash.core.config.model;
using leash.game.sound;

public class UIEnableOnTrigger: MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnPress,
        OnRelease
    }

	public Trigger m_Trigger;
	public float m_Delay;
	public System.Collections.Generic.List<GameObject> m_GameObjects;
	
	void OnClick()
	{
		if (enabled && m_Trigger == Trigger.OnClick)
			OnTrigger();
	}
	
	void OnPress()
	{
		if (enabled && m_Trigger == Trigger.OnPress)
			OnTrigger();
	}
	
	void OnRelease()
	{
		if (enabled && m_Trigger == Trigger.OnRelease)
			OnTrigger();
	}

	void OnTrigger()
	{
		// A delay of 0.5 instead waits half a second in the coroutine before activating.
		if ( m_Delay <= 0 ) // If this trigger has no delay, just enable the objects.
		{
			EnableGameObjects();
		}
		else
		{
			StartCoroutine(EnableGameObjectsDelayed());
		}
	}

	IEnumerator EnableGameObjectsDelayed()
	{
		yield return new WaitForSeconds(m_Delay);
			
		EnableGameObjects();
	}
	
	void EnableGameObjects()
	{
		foreach( GameObject go in m_GameObjects )
		{
			UIGlobal.setActiveSafe(go, true);
		}
	}

}
