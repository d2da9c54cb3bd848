// Stand-in for the Unity engine API (UnityEngine.Coroutine, UnityEngine.WaitForSeconds): routines run a step a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A running routine, made by MonoBehaviour.StartCoroutine. Yielding it from another routine waits for its
	/// end; a yielded IEnumerator runs nested in place.
	/// </summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour m_Owner;
		private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		private object m_Wait;
		private float m_WaitUntil;
		internal bool m_Done;
		internal int m_StepFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Push(routine);
		}

		internal bool Ready()
		{
			if (m_Wait is Coroutine)
				return ((Coroutine)m_Wait).m_Done;
			if (m_Wait is WaitForSeconds)
				return Time.time >= m_WaitUntil;
			return true;
		}

		/// <summary>
		/// Runs the routine to its next yield. When it ends, the routines waiting for it resume in the same frame.
		/// </summary>
		internal void Step()
		{
			m_StepFrame = EngineHost.s_Frame;
			try
			{
				while (m_Stack.Count > 0 && !m_Done)
				{
					IEnumerator e = m_Stack.Peek();
					if (!e.MoveNext())
					{
						m_Stack.Pop();
						continue;
					}
					if (m_Done)
						return;
					object y = e.Current;
					if (y is IEnumerator)
					{
						m_Stack.Push((IEnumerator)y);
						continue;
					}
					m_Wait = y;
					if (y is WaitForSeconds)
						m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
					return;
				}
			}
			catch
			{
				m_Done = true;
				throw;
			}
			m_Done = true;
			foreach (Coroutine c in EngineHost.s_Coroutines.ToArray())
			{
				if (!c.m_Done && ReferenceEquals(c.m_Wait, this))
					c.Step();
			}
		}
	}

	/// <summary>
	/// Yielded from a coroutine: resume once Time.time (scaled by Time.timeScale) has advanced by seconds.
	/// </summary>
	public sealed class WaitForSeconds
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}
}
