using System;
using System.Collections.Generic;

/// <summary>
/// The game's event bus. A raised event reaches every listener added for its exact type, in the
/// order they were added.
/// </summary>
public static class ZEventSystem
{
	/// <summary>
	/// One listener: the handler as given, kept for removal by delegate equality, and the call that
	/// casts the event to the handler's type.
	/// </summary>
	class Entry
	{
		public Delegate m_Handler;
		public Action<ZGameEvent> m_Call;
	}

	/// <summary>
	/// The listeners of one event type. While a Raise walks the list, removed entries are only
	/// blanked, and the list is packed when the outermost Raise ends.
	/// </summary>
	class ListenerList
	{
		public List<Entry> m_Entries = new List<Entry>();
		public int m_nRaising;
	}

	static Dictionary<Type, ListenerList> ms_Listeners = new Dictionary<Type, ListenerList>();

	public static void AddListener<T>(Action<T> handler) where T : ZGameEvent
	{
		ListenerList list;
		if (!ms_Listeners.TryGetValue(typeof(T), out list))
		{
			list = new ListenerList();
			ms_Listeners[typeof(T)] = list;
		}
		list.m_Entries.Add(new Entry { m_Handler = handler, m_Call = e => handler((T)e) });
	}

	/// <summary>
	/// Removes the first listener whose handler equals the one given (same method and target), so a
	/// fresh delegate for the same method removes it.
	/// </summary>
	public static void RemoveListener<T>(Action<T> handler) where T : ZGameEvent
	{
		ListenerList list;
		if (!ms_Listeners.TryGetValue(typeof(T), out list))
		{
			return;
		}
		for (int i = 0; i < list.m_Entries.Count; i++)
		{
			if (list.m_Entries[i] != null && list.m_Entries[i].m_Handler.Equals(handler))
			{
				if (list.m_nRaising > 0)
				{
					list.m_Entries[i] = null;
				}
				else
				{
					list.m_Entries.RemoveAt(i);
				}
				return;
			}
		}
	}

	/// <summary>
	/// Listeners added during the Raise first hear the next event; listeners removed during it are
	/// not called any more.
	/// </summary>
	public static void Raise(ZGameEvent e)
	{
		ListenerList list;
		if (!ms_Listeners.TryGetValue(e.GetType(), out list))
		{
			return;
		}
		list.m_nRaising++;
		try
		{
			int nCount = list.m_Entries.Count;
			for (int i = 0; i < nCount; i++)
			{
				Entry entry = list.m_Entries[i];
				if (entry != null)
				{
					entry.m_Call(e);
				}
			}
		}
		finally
		{
			if (--list.m_nRaising == 0)
			{
				list.m_Entries.RemoveAll(entry => entry == null);
			}
		}
	}
}
