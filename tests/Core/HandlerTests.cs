/*
 * Tests of small components that react to events or to messages sent by name. Each test boots the
 * engine host and builds its objects by hand. It then raises ZEventSystem events or sends messages
 * and checks active states, raised events or animator values. Most tests also check that the
 * reaction stops once the component is disabled, hidden, destroyed or deactivated.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.Core
{
	public class HandlerTests
	{
		// Keeps the last copy of the prefab it sits on.
		class Probe : MonoBehaviour
		{
			/// <summary>
			/// Set in Awake, so after ShowMenu it points at the copy instantiated from the prefab.
			/// </summary>
			public static Probe last;
			void Awake() { last = this; }
		}

		[Fact]
		public void MainMenuHidesTitleForPhotoBoothUntilDisabled()
		{
			EngineHost.Boot();
			GameObject title = new GameObject("title");
			MainMenu menu = new GameObject("menu").AddComponent<MainMenu>();
			menu.m_TitleAnim = title;
			ZEventSystem.Raise(new TitleToPhotoBoothEvent());
			Assert.False(title.activeSelf);
			ZEventSystem.Raise(new PhotoBoothToTitleEvent());
			Assert.True(title.activeSelf);
			// A disabled menu no longer reacts, so the title stays shown.
			menu.enabled = false;
			ZEventSystem.Raise(new TitleToPhotoBoothEvent());
			Assert.True(title.activeSelf);
		}

		[Fact]
		public void GuestSelectionReportsButtonCommandsWhileShown()
		{
			EngineHost.Boot();
			GameObject prefab = new GameObject("menu");
			prefab.AddComponent<UIButtonZ>().m_ClickCommand = "pet2";
			prefab.AddComponent<Probe>();
			GuestSelection gs = new GameObject("gs").AddComponent<GuestSelection>();
			gs.m_GuestSelectionPrefab = prefab;
			using var heard = new Heard<GuestSelectionFinishedEvent>();
			gs.ShowMenu();
			GameObject shown = Probe.last.gameObject;
			Assert.NotSame(prefab, shown);
			// Clicking the shown copy reports its button's command as a successful selection.
			shown.SendMessage("OnClick");
			Assert.True(heard[0].success);
			Assert.Equal("pet2", heard[0].selection);
			// The command "cancel" reports failure with no selection.
			shown.GetComponent<UIButtonZ>().m_ClickCommand = "cancel";
			shown.SendMessage("OnClick");
			Assert.False(heard[1].success);
			Assert.Null(heard[1].selection);

			gs.HideMenu();
			// HideMenu destroys the copy, which then compares equal to null, and clicks on the
			// prefab itself raise nothing.
			Assert.True(shown == null);
			prefab.SendMessage("OnClick");
			Assert.Equal(2, heard.Count);
		}

		[Fact]
		public void BankHackHidesListedObjectsWhileCoinStoreShows()
		{
			EngineHost.Boot();
			GameObject a = new GameObject("a");
			UIDisableForBankHack hack = new GameObject("hack").AddComponent<UIDisableForBankHack>();
			hack.m_ObjectsToHide.Add(a);
			// The null entry is skipped both when hiding and when showing.
			hack.m_ObjectsToHide.Add(null);
			ZEventSystem.Raise(new ShowCoinStoreEvent());
			Assert.False(a.activeSelf);
			ZEventSystem.Raise(new HideCoinStoreEvent());
			Assert.True(a.activeSelf);
			// After Destroy, a later ShowCoinStoreEvent no longer hides the listed object.
			Object.Destroy(hack.gameObject);
			ZEventSystem.Raise(new ShowCoinStoreEvent());
			Assert.True(a.activeSelf);
		}

		[Fact]
		public void EnableOnTriggerEnablesOnItsTriggerAtOnceOrAfterDelay()
		{
			EngineHost.Boot();
			GameObject a = new GameObject("a");
			a.SetActive(false);
			UIEnableOnTrigger t = new GameObject("t").AddComponent<UIEnableOnTrigger>();
			t.m_Trigger = UIEnableOnTrigger.Trigger.OnRelease;
			// Null entries in the list are skipped.
			t.m_GameObjects = new List<GameObject> { null, a };
			// Only the chosen trigger message acts; OnClick is ignored.
			t.SendMessage("OnClick");
			Assert.False(a.activeSelf);
			t.SendMessage("OnRelease");
			Assert.True(a.activeSelf);

			a.SetActive(false);
			t.m_Delay = 1f;
			// With a 1 s delay the objects come on only after the second 0.6 s frame, at 1.2 s in
			// total.
			t.SendMessage("OnRelease");
			EngineHost.Frame(0.6f);
			Assert.False(a.activeSelf);
			EngineHost.Frame(0.6f);
			Assert.True(a.activeSelf);
		}

		[Fact]
		public void AnimatorEventsReachHeadTalkListenersBelowAtUpdate()
		{
			EngineHost.Boot();
			GameObject head = new GameObject("head");
			head.AddComponent<Animator>();
			head.AddComponent<AnimatorEventListener>();
			GameObject mouth = new GameObject("mouth");
			mouth.transform.SetParent(head.transform, false);
			Animator below = mouth.AddComponent<HeadTalkListener>().m_Animator;
			Animator apart = new GameObject("apart").AddComponent<HeadTalkListener>().m_Animator;
			using var heard = new Heard<AnimatorEvent>();

			// Each non-empty name becomes an AnimatorEvent, so the empty name makes none.
			head.SendMessage("RaiseAnimatorEvent", "TalkOn");
			head.SendMessage("RaiseAnimatorEvent", "MouthChomp");
			head.SendMessage("RaiseAnimatorEvent", "");
			Assert.Equal(2, heard.Count);
			// HeadTalkListener applies events only on its next Update, and only when it sits below
			// the raising animator: TalkOn sets Talk, MouthChomp sets Chomp, TalkOff clears Talk.
			Assert.False(below.GetBool("Talk"));
			EngineHost.Frame(0.1f);
			Assert.True(below.GetBool("Talk"));
			Assert.True(below.GetBool("Chomp"));
			Assert.False(apart.GetBool("Talk"));
			head.SendMessage("RaiseAnimatorEvent", "TalkOff");
			EngineHost.Frame(0.1f);
			Assert.False(below.GetBool("Talk"));
		}

		[Fact]
		public void AnimatorRegistersWithManagerWhileEnabled()
		{
			EngineHost.Boot();
			GameObject go = new GameObject("hero");
			go.SetActive(false);
			go.AddComponent<AnimatorRegisterWithManager>().m_Identifier = "hero";
			go.SetActive(true);
			// The Animator is found without being added here, so the component brings one; it
			// stays registered under its identifier only while enabled.
			Assert.Same(go.GetComponent<Animator>(), AnimatorManager.get.GetAnimator("hero"));
			go.SetActive(false);
			Assert.Null(AnimatorManager.get.GetAnimator("hero"));
		}

		[Fact]
		public void CameraPropertyOverrideSetsNonZeroPlanesWhileEnabled()
		{
			EngineHost.Boot();
			Camera cam = new GameObject("cam").AddComponent<Camera>();
			cam.nearClipPlane = 1f;
			cam.farClipPlane = 100f;
			GameObject go = new GameObject("o");
			go.SetActive(false);
			go.AddComponent<CameraPropertyOverride>().m_FarClipPlane = 50f;
			go.SetActive(true);
			// A near plane of zero is not applied, so only the far plane changes, and disabling
			// restores 100.
			Assert.Equal(50f, cam.farClipPlane);
			Assert.Equal(1f, cam.nearClipPlane);
			go.SetActive(false);
			Assert.Equal(100f, cam.farClipPlane);
		}
	}
}
