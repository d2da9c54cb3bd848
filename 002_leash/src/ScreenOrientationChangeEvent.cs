/*
 * Event carrying a Unity ScreenOrientation value for listeners.
 */
using UnityEngine;

public class ScreenOrientationChangeEvent : ZGameEvent
{
	public ScreenOrientation m_orientation;
	
	public ScreenOrientationChangeEvent(ScreenOrientation orientation) : base("ScreenOrientationChangeEvent")
	{
		m_orientation = orientation;
	}
}
