// Stand-in for the Unity engine API (UnityEngine.MonoBehaviour): scripts, their messages and coroutines.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// Base of the game's scripts. The engine calls their Awake, OnEnable, Start, Update, OnDisable and
	/// OnDestroy methods by name (private ones too); see EngineHost.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;

		/// <summary>
		/// Runs the routine at once up to its first yield, then once a frame after Update (see EngineHost.Frame).
		/// On an inactive object nothing starts and null is returned, with an error logged.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!", this);
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			EngineHost.s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in EngineHost.s_Coroutines)
			{
				if (ReferenceEquals(c.m_Owner, this))
					c.m_Done = true;
			}
		}

		internal override void Wake()
		{
			if (m_Destroyed)
				return;
			if (!m_Awoken)
			{
				m_Awoken = true;
				EngineHost.Message(this, "Awake");
			}
			if (isLive)
				EngineHost.Message(this, "OnEnable");
		}

		internal override void Sleep()
		{
			if (m_Destroyed)
				return;
			if (m_Awoken && enabled)
				EngineHost.Message(this, "OnDisable");
			StopAllCoroutines();
		}

		internal override void Dispose()
		{
			if (m_Destroyed)
				return;
			StopAllCoroutines();
			if (m_Awoken)
				EngineHost.Message(this, "OnDestroy");
			m_Destroyed = true;
		}

		internal override void EnabledChanged(bool enabled)
		{
			EngineHost.Message(this, enabled ? "OnEnable" : "OnDisable");
		}
	}
}
