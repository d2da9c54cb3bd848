using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.Engine
{
	[RequireComponent(typeof(Animator))]
	public class Probe : MonoBehaviour
	{
		public static List<string> Log = new List<string>();
		public Transform m_Target;
		public float m_Value;

		private Probe() { }
		void Awake() { Log.Add("Awake"); }
		void OnEnable() { Log.Add("OnEnable"); }
		void Start() { Log.Add("Start"); }
		void Update() { Log.Add("Update"); }
		void OnDisable() { Log.Add("OnDisable"); }
		void OnDestroy() { Log.Add("OnDestroy"); }
		void Hello(string s) { Log.Add("Hello " + s); }

		public IEnumerator Outer()
		{
			yield return StartCoroutine(Inner());
			Log.Add("outer " + Time.time);
		}

		IEnumerator Inner()
		{
			yield return new WaitForSeconds(1f);
			Log.Add("inner " + Time.time);
		}

		public IEnumerator Ticks()
		{
			while (true)
			{
				yield return null;
				Log.Add("tick");
			}
		}
	}

	public class EngineRulesTests
	{
		[Fact]
		public void FrameLoopRunsMessagesAndCoroutines()
		{
			EngineHost.Boot();
			Probe.Log.Clear();
			Probe p = new GameObject("p").AddComponent<Probe>();
			EngineHost.Frame(0.25f);
			Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update" }, Probe.Log);

			// WaitForSeconds counts scaled time; the outer routine resumes in the frame the inner one ends.
			Probe.Log.Clear();
			Time.timeScale = 2f;
			p.StartCoroutine(p.Outer());
			EngineHost.Frame(0.25f);
			EngineHost.Frame(0.25f);
			Assert.Equal(new[] { "Update", "Update", "inner 1.25", "outer 1.25" }, Probe.Log);

			// Deactivating stops coroutines and Update; they do not come back on reactivation.
			p.StartCoroutine(p.Ticks());
			EngineHost.Frame(0.1f);
			Probe.Log.Clear();
			p.gameObject.SetActive(false);
			EngineHost.Frame(0.1f);
			p.gameObject.SetActive(true);
			p.enabled = false;
			EngineHost.Frame(0.1f);
			Assert.Equal(new[] { "OnDisable", "OnEnable", "OnDisable" }, Probe.Log);
		}

		[Fact]
		public void ObjectsAreMadeCopiedMessagedAndDestroyed()
		{
			EngineHost.Boot();
			Probe.Log.Clear();
			GameObject prefab = new GameObject("prefab");
			Transform child = new GameObject("child").transform;
			child.SetParent(prefab.transform, false);
			Probe p = prefab.AddComponent<Probe>();
			p.m_Target = child;
			p.m_Value = 3f;
			Assert.NotNull(prefab.GetComponent<Animator>());

			p.SendMessage("Hello", "there");
			Assert.Equal("Hello there", Probe.Log[2]);

			GameObject copy = Object.Instantiate(prefab);
			Probe cp = copy.GetComponent<Probe>();
			Assert.NotNull(copy.GetComponent<Animator>());
			Assert.Equal(3f, cp.m_Value);
			Assert.Equal("child", cp.m_Target.name);
			Assert.Same(copy.transform, cp.m_Target.parent);
			Assert.Equal(2, copy.GetComponentsInChildren<Transform>().Length);

			child.gameObject.SetActive(false);
			Assert.Single(prefab.GetComponentsInChildren<Transform>());
			Assert.Equal(2, prefab.GetComponentsInChildren<Transform>(true).Length);

			Probe.Log.Clear();
			Object.Destroy(prefab);
			Assert.Equal(new[] { "OnDisable", "OnDestroy" }, Probe.Log);
			Assert.True(p == null && prefab == null && child == null && p.Equals(null));
			Assert.False(cp == null);
		}
	}
}
