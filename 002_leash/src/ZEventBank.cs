using System;
using System.Collections.Generic;

/// <summary>
/// A set of ZEventSystem listeners that are added together and removed together, usually in
/// OnEnable and OnDisable.
/// </summary>
public class ZEventBank
{
	List<ZEventListener> m_Listeners = new List<ZEventListener>();

	public ZEventBank(params ZEventListener[] listeners)
	{
		Add(listeners);
	}

	public static ZEventListener Listener<T>(Action<T> handler) where T : ZGameEvent
	{
		return new ZEventListener(handler, () => ZEventSystem.AddListener<T>(handler), () => ZEventSystem.RemoveListener<T>(handler));
	}

	/// <summary>
	/// Each listener is added to ZEventSystem at once.
	/// </summary>
	public void Add(params ZEventListener[] listeners)
	{
		foreach (ZEventListener listener in listeners)
		{
			m_Listeners.Add(listener);
			listener.Register();
		}
	}

	/// <summary>
	/// Matches by handler, so a listener made again for the same method removes the one added.
	/// </summary>
	public void Remove(ZEventListener listener)
	{
		int index = m_Listeners.IndexOf(listener);
		if (index >= 0)
		{
			m_Listeners[index].Unregister();
			m_Listeners.RemoveAt(index);
		}
	}

	public void RemoveAll()
	{
		foreach (ZEventListener listener in m_Listeners)
		{
			listener.Unregister();
		}
		m_Listeners.Clear();
	}
}

/// <summary>
/// One handler of a ZEventBank, for any event type. Two listeners are equal when their handlers
/// are.
/// </summary>
public class ZEventListener
{
	Delegate m_Handler;
	Action m_Register;
	Action m_Unregister;

	internal ZEventListener(Delegate handler, Action register, Action unregister)
	{
		m_Handler = handler;
		m_Register = register;
		m_Unregister = unregister;
	}

	internal void Register()
	{
		m_Register();
	}

	internal void Unregister()
	{
		m_Unregister();
	}

	public override bool Equals(object obj)
	{
		ZEventListener other = obj as ZEventListener;
		return other != null && m_Handler.Equals(other.m_Handler);
	}

	public override int GetHashCode()
	{
		return m_Handler.GetHashCode();
	}
}
