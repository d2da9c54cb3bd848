// Stand-in for the Unity engine API (UnityEngine.Object): names, destruction with the engine's null idiom, copies of prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null, as in the engine.
	/// </summary>
	public class Object
	{
		private string m_Name;
		internal bool m_Destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			if (other == null)
				return m_Destroyed;
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys a GameObject (with its components and children) or one component at once: OnDisable, then
		/// OnDestroy, then the object compares equal to null.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj))
				return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.DestroyObject();
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				if (!(c is Transform))
					c.gameObject.DestroyComponent(c);
				return;
			}
			obj.m_Destroyed = true;
		}

		/// <summary>
		/// The stand-in loads no scenes, so every object already outlives scene changes; EngineHost.Boot still
		/// destroys it.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Instantiate<T>(original, null);
		}

		/// <summary>
		/// Copies a GameObject (or the GameObject of a component) with its components and children. Serialized
		/// fields (public or [SerializeField]) are copied; references into the copied hierarchy point to the
		/// copies. The copy is placed under parent (local values kept), then woken like a new object.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original as GameObject;
			if (source == null && original is Component)
				source = ((Component)(Object)original).gameObject;
			if (source == null)
				throw new ArgumentException("Instantiate copies GameObjects and components only");

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyObjects(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component)
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			copy.name = source.name + "(Clone)";
			if (!ReferenceEquals(parent, null))
				copy.transform.SetParentSilently(parent);
			copy.WakeTree();
			return (T)map[original];
		}

		private static GameObject CopyObjects(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, source.activeSelf);
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.m_Children)
			{
				GameObject childCopy = CopyObjects(child.gameObject, map);
				childCopy.transform.SetParentSilently(copy.transform);
			}
			return copy;
		}

		private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
						continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		private static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array a = (Array)array.Clone();
				for (int i = 0; i < a.Length; i++)
					a.SetValue(CopyValue(a.GetValue(i), map), i);
				return a;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					l.Add(CopyValue(item, map));
				return l;
			}
			return value;
		}
	}
}
