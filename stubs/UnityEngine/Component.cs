// Stand-in for the Unity engine API (UnityEngine.Component, UnityEngine.Behaviour): parts of a GameObject.
namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject, created by GameObject.AddComponent. Its name is its object's name.
	/// </summary>
	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		internal override string GetName() { return m_GameObject.name; }
		internal override void SetName(string value) { m_GameObject.name = value; }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }

		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }

		/// <summary>The object became active (or the component was added to an active one).</summary>
		internal virtual void Wake() { m_Awoken = true; }

		/// <summary>The object became inactive, or is about to be destroyed while active.</summary>
		internal virtual void Sleep() { }

		internal virtual void Dispose() { m_Destroyed = true; }
	}

	/// <summary>
	/// A component that can be switched on and off; scripts hear OnEnable and OnDisable.
	/// </summary>
	public class Behaviour : Component
	{
		[SerializeField]
		private bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_Awoken && !m_Destroyed && gameObject.activeInHierarchy)
					EnabledChanged(value);
			}
		}

		internal bool isLive { get { return m_Enabled && !m_Destroyed && gameObject.activeInHierarchy; } }

		internal virtual void EnabledChanged(bool enabled) { }
	}
}
