/*
 * Defines event payloads sent through ZEventSystem, plus two Unity components.
 * AnimatorEventListener turns an event name into an AnimatorEvent that carries its own object.
 * CameraPropertyOverride swaps the main camera's clip planes while it is enabled and puts the
 * saved values back when it is disabled.
 */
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

public class CounterDropEvent : ZGameEvent
{
    public CounterDropEvent(GameObject item)
    {
        this.item = item;
    }

    public GameObject item { get; private set; }
}

public class CounterPropUpdateEvent : ZGameEvent
{
    public CounterPropUpdateEvent(int count)
    {
        itemCount = count;
    }

    public int itemCount { get; private set; }
}

public class AnimatorEventListener: MonoBehaviour
{
    public void RaiseAnimatorEvent(string sEvent)
    {
        // Null or empty names are dropped, so no AnimatorEvent is raised with a blank name.
        if(!string.IsNullOrEmpty(sEvent))
        {
            ZEventSystem.Raise(new AnimatorEvent(sEvent, gameObject));
        }
    }
}
public class CameraPropertyOverride : MonoBehaviour
{
    public float m_FarClipPlane;
    public float m_NearClipPlane;
    /// <summary>
    /// Zero means nothing was saved, so OnDisable restores only the planes that OnEnable changed.
    /// </summary>
    float oldFarClipPlane = 0, oldNearClipPlane = 0;
    void OnEnable()
    {
        var camera = UnityEngine.Camera.main;
        if(camera != null)
        {
            // A zero setting leaves that plane alone: with far 500 and near 0, only the far plane
            // changes.
            if (m_FarClipPlane != 0)
            {
                oldFarClipPlane = camera.farClipPlane;
                camera.farClipPlane = m_FarClipPlane;
            }
            if(m_NearClipPlane != 0)
            {
                oldNearClipPlane = camera.nearClipPlane;
                camera.nearClipPlane = m_NearClipPlane;
            }
        }
    }
    void OnDisable()
    {
        var camera = UnityEngine.Camera.main;
        if (camera != null)
        {
            if (oldFarClipPlane != 0)
            {
                camera.farClipPlane = oldFarClipPlane;
            }
            if (oldNearClipPlane != 0)
            {
                camera.nearClipPlane = oldNearClipPlane;
            }
        }
    }
}
