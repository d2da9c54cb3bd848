/*
 * Checks that the pause popup drives ad requests and that cross-promotion buttons show or hide by
 * the enabled-app list. Each test boots the engine host and installs fresh service singletons, so
 * recorded requests and events start empty.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.Store
{
	public class PopupTests
	{
		[Fact]
		public void PausePopupShowsBannerWhilePresentedAndIgnoresOtherPopups()
		{
			EngineHost.Boot();
			zAdManager.instance = new zAdManager();
			var pause = new GameObject("pause");
			var anim = pause.AddComponent<UIPopupAnimator>();
			pause.AddComponent<InGamePauseScreen>();
			var other = new GameObject("other").AddComponent<UIPopupAnimator>();
			// The other popup is presented first and dismissed before the pause popup, so any
			// request it made would show up out of order in the expected list.
			other.Present();
			anim.Present();
			other.Dismiss();
			anim.Dismiss();
			Assert.Equal(new[] { "show GAME_PAUSED_DIALOG", "hide" }, zAdManager.instance.Requests);
		}

		static GameObject Button(string app)
		{
			var go = new GameObject(app);
			go.AddComponent<UICrossPromotionAppButton>().m_AppIdentifier = app;
			return go;
		}

		[Fact]
		public void CrossPromoButtonShowsForEnabledAppElseHides()
		{
			EngineHost.Boot();
			CrossPromotionApps.instance = new CrossPromotionApps { EnabledApps = { "on" } };
			var events = new List<string>();
			var bank = new ZEventBank(
				ZEventBank.Listener<UICrossPromotionAppButton.ShowEvent>(e => events.Add("show")),
				ZEventBank.Listener<UICrossPromotionAppButton.HideEvent>(e => events.Add("hide")));
			var on = Button("on");
			var off = Button("off");
			EngineHost.Frame(0.1f);
			// With no service installed, a button created afterwards must hide rather than show.
			CrossPromotionApps.instance = null;
			var noService = Button("on");
			EngineHost.Frame(0.1f);
			// Listeners are removed before asserting so a failing assert cannot leave them
			// attached for later tests.
			bank.RemoveAll();
			Assert.True(on.activeSelf);
			Assert.False(off.activeSelf || noService.activeSelf);
			Assert.Equal(new[] { "show", "hide", "hide" }, events);
		}
	}
}
