using UnityEngine;

/// <summary>
/// An animation event by name, raised from the object whose animation sent it.
/// </summary>
public class AnimatorEvent : ZGameEvent
{
	public AnimatorEvent(string sEvent, GameObject go)
	{
		animatorEvent = sEvent;
		gameObject = go;
	}

	public string animatorEvent { get; private set; }
	public GameObject gameObject { get; private set; }
}
