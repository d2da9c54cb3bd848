// Stand-in for the Unity engine's player loop: the host's entry points (Boot, Frame) and the calls of script messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Plays the engine's part for a host (a program or a test): Boot resets the engine, Frame runs one frame.
	/// Objects are made as a scene would make them: new GameObject(name), then AddComponent.
	/// </summary>
	public static class EngineHost
	{
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static int s_Frame;

		private static readonly Dictionary<string, MethodInfo> ms_Methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Destroys every live object (their OnDisable and OnDestroy run), then resets Time (time 0, timeScale 1),
		/// Camera.main, Social.Active, Input, Screen and Application to their start values.
		/// </summary>
		public static void Boot()
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (!go.m_Destroyed && ReferenceEquals(go.transform.m_Parent, null))
					Object.Destroy(go);
			}
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_Frame = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Camera.main = null;
			Social.Active = null;
			Input.touchCount = 0;
			Screen.width = 1280;
			Screen.height = 720;
			Application.ResetReachability();
		}

		/// <summary>
		/// Runs one frame of deltaTime seconds: Time advances by deltaTime * timeScale; Start runs on active,
		/// enabled scripts that have not started; Update on active, enabled scripts; then each waiting coroutine
		/// resumes whose wait is over (null: next frame; WaitForSeconds: on Time.time; a Coroutine: when it ends).
		/// </summary>
		public static void Frame(float deltaTime)
		{
			s_Frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in s_Objects.ToArray())
			{
				foreach (Component c in go.m_Components)
				{
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour mb in scripts)
			{
				if (!mb.m_Started && mb.isLive)
				{
					mb.m_Started = true;
					Message(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in scripts)
			{
				if (mb.m_Started && mb.isLive)
					Message(mb, "Update");
			}
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!c.m_Done && c.m_StepFrame != s_Frame && c.Ready())
					c.Step();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		/// <summary>
		/// Calls a script's parameterless message method if its class (or a base class) has one; a message
		/// returning IEnumerator (e.g. IEnumerator Start) runs as a coroutine.
		/// </summary>
		internal static void Message(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m == null)
				return;
			IEnumerator routine = Invoke(mb, m, null) as IEnumerator;
			if (routine != null)
				mb.StartCoroutine(routine);
		}

		/// <summary>
		/// The most derived method of that name taking at most maxParams parameters, public or private.
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string name, int maxParams)
		{
			string key = type.AssemblyQualifiedName + ":" + name + ":" + maxParams;
			MethodInfo found;
			if (ms_Methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length <= maxParams && (found == null || m.GetParameters().Length > found.GetParameters().Length))
						found = m;
				}
			}
			ms_Methods[key] = found;
			return found;
		}

		/// <summary>
		/// Exceptions thrown by the script reach the host unwrapped.
		/// </summary>
		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
