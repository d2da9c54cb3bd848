// Stand-in for the Unity engine API (UnityEngine.GameObject): components, activation, hierarchy search and messages by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// An object in the scene: a Transform plus the components added to it. New objects are active and live
	/// until destroyed (or until EngineHost.Boot).
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		private readonly Transform m_Transform;
		private bool m_ActiveSelf;
		private bool m_Destroying;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool active)
		{
			this.name = name;
			m_ActiveSelf = active;
			m_Transform = new Transform();
			Attach(m_Transform);
			EngineHost.s_Objects.Add(this);
		}

		public Transform transform { get { return m_Transform; } }

		public int layer { get; set; }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = m_Transform.m_Parent;
				return m_ActiveSelf && (ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// Activating wakes the components of this object and its children (Awake once, then OnEnable);
		/// deactivating calls OnDisable and stops their coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			List<KeyValuePair<GameObject, bool>> before = ActiveStates();
			m_ActiveSelf = value;
			ApplyActiveChanges(before);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Creates the component (through a private parameterless constructor too), after the components its
		/// [RequireComponent] attributes ask for; Awake and OnEnable follow when the object is active.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(req.m_Type) == null)
					AddComponent(req.m_Type);
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (activeInHierarchy)
				c.Wake();
			return c;
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			m_Components.Add(c);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T)
					return (T)(object)c;
			}
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		/// <summary>
		/// The first such component on this object or an active child, depth first.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>(false);
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		/// <summary>
		/// This object's components and those of its children at every depth, depth first; inactive objects
		/// are left out unless includeInactive.
		/// </summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			CollectComponents(found, includeInactive);
			return found.ToArray();
		}

		private void CollectComponents<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			foreach (Component c in m_Components)
			{
				if (c is T)
					found.Add((T)(object)c);
			}
			foreach (Transform child in m_Transform.m_Children)
				child.gameObject.CollectComponents(found, includeInactive);
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, value, true);
		}

		/// <summary>
		/// Calls the method of that name (public or private) on every script of an active object, with the
		/// value when it takes one parameter; an error is logged when no script has it.
		/// </summary>
		private void Send(string methodName, object value, bool hasValue)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (ReferenceEquals(mb, null) || mb.m_Destroyed)
					continue;
				MethodInfo m = EngineHost.FindMethod(mb.GetType(), methodName, hasValue ? 1 : 0);
				if (m != null)
				{
					EngineHost.Invoke(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
					received = true;
				}
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!", this);
		}

		internal List<KeyValuePair<GameObject, bool>> ActiveStates()
		{
			List<KeyValuePair<GameObject, bool>> states = new List<KeyValuePair<GameObject, bool>>();
			AddStates(states);
			return states;
		}

		private void AddStates(List<KeyValuePair<GameObject, bool>> states)
		{
			states.Add(new KeyValuePair<GameObject, bool>(this, activeInHierarchy));
			foreach (Transform child in m_Transform.m_Children)
				child.gameObject.AddStates(states);
		}

		internal static void ApplyActiveChanges(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (KeyValuePair<GameObject, bool> pair in before)
			{
				GameObject go = pair.Key;
				bool now = go.activeInHierarchy;
				if (go.m_Destroyed || now == pair.Value)
					continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (now)
						c.Wake();
					else
						c.Sleep();
				}
			}
		}

		/// <summary>
		/// Wakes a new copy and its children (Instantiate).
		/// </summary>
		internal void WakeTree()
		{
			foreach (KeyValuePair<GameObject, bool> pair in ActiveStates())
			{
				if (!pair.Value)
					continue;
				foreach (Component c in pair.Key.m_Components.ToArray())
					c.Wake();
			}
		}

		internal void DestroyComponent(Component c)
		{
			if (activeInHierarchy)
				c.Sleep();
			c.Dispose();
			m_Components.Remove(c);
		}

		internal void DestroyObject()
		{
			if (m_Destroying)
				return;
			List<KeyValuePair<GameObject, bool>> states = ActiveStates();
			foreach (KeyValuePair<GameObject, bool> pair in states)
				pair.Key.m_Destroying = true;
			foreach (KeyValuePair<GameObject, bool> pair in states)
			{
				if (!pair.Value)
					continue;
				foreach (Component c in pair.Key.m_Components.ToArray())
					c.Sleep();
			}
			foreach (KeyValuePair<GameObject, bool> pair in states)
			{
				foreach (Component c in pair.Key.m_Components.ToArray())
					c.Dispose();
				pair.Key.m_Destroyed = true;
				EngineHost.s_Objects.Remove(pair.Key);
			}
			m_Transform.SetParentSilently(null);
		}
	}
}
