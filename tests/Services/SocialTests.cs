/*
 * Tests social features. The Facebook slideout must show only for an of-age user while the
 * Facebook kill switch is off, log in through the game's Facebook manager, and close popups top
 * first. The Twitter listener must log every agent event only while enabled. Shared user and
 * kill-switch state is reset in finally so later tests are unaffected.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using leash.core.facebook;
using leash.core.killswitches;
using leash.core.subsystems;
using leash.game.facebook;
using leash.game.ui;
using UnityEngine;
using Xunit;

namespace Tests.Services
{
	public class SocialTests
	{
		[Fact]
		public void SlideoutShowsOnlyForOfAgeUserWithoutKillSwitch()
		{
			EngineHost.Boot();
			KillSwitchManager kills = Singleton<KillSwitchManager>.Instance;
			try
			{
				// All four combinations are tried. Visibility is decided when the component is
				// added, so each pass creates a new object.
				foreach (bool ofAge in new[] { true, false })
				{
					foreach (bool killed in new[] { false, true })
					{
						zCurrentUser.instance.IsOfAge = ofAge;
						kills.SetKillSwitchPresent(KillSwitch.FACEBOOK, killed);
						GameObject go = new GameObject("s");
						go.AddComponent<UIFacebookIncentivizedSlideout>();
						Assert.Equal(ofAge && !killed, go.activeSelf);
					}
				}
			}
			finally
			{
				zCurrentUser.instance.IsOfAge = false;
				kills.SetKillSwitchPresent(KillSwitch.FACEBOOK, false);
			}
		}

		[Fact]
		public void SlideoutLogsInThroughManagerAndClosesTopPopup()
		{
			EngineHost.Boot();
			UIFacebookIncentivizedSlideout s = new GameObject("s").AddComponent<UIFacebookIncentivizedSlideout>();
			// Without a Game object there is no Facebook manager, and login only logs that fact.
			Assert.Contains("no facebook manager", PlatformTests.Capture(s.LoginToFacebook));

			// Adding Game makes the manager available through the subsystem container. Its login
			// ends cancelled, and the slideout logs the response's source and type.
			new GameObject("g").AddComponent<Game>();
			FacebookManager fb = (FacebookManager)SubsystemContainerSingleton<GameSystems>.Get<IFacebookManager>();
			string log = PlatformTests.Capture(s.LoginToFacebook);
			Assert.Equal(FacebookResponse.Types.Cancelled, fb.LastLoginResponse.Type);
			Assert.Contains("from ConnectPrompt: Cancelled", log);

			GameObject under = new GameObject("u"), top = new GameObject("t");
			Singleton<UIPopupManager>.Instance.OpenPopup(under);
			Singleton<UIPopupManager>.Instance.OpenPopup(top);
			// Each ForceCloseDialog closes only the topmost open popup.
			s.ForceCloseDialog();
			Assert.False(top.activeSelf);
			Assert.True(under.activeSelf);
			s.ForceCloseDialog();
			Assert.False(under.activeSelf);
		}

		[Fact]
		public void TwitterListenerLogsEachEventWhileEnabled()
		{
			EngineHost.Boot();
			TwitterSNSListener l = new GameObject("t").AddComponent<TwitterSNSListener>();
			// RaiseAll fires every assigned event delegate on the agent, and the enabled listener
			// writes 16 lines starting with "On".
			Assert.Equal(16, Regex.Matches(PlatformTests.Capture(RaiseAll), "^On", RegexOptions.Multiline).Count);
			l.enabled = false;
			// While disabled, the listener writes nothing.
			Assert.Empty(PlatformTests.Capture(RaiseAll));
		}

		static void RaiseAll()
		{
			// The agent's non-public static fields hold its event delegates. Unassigned ones are
			// null and skipped.
			foreach (FieldInfo f in typeof(TwitterSNSAgent).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
			{
				System.Delegate d = (System.Delegate)f.GetValue(null);
				if (d == null)
					continue;
				List<object> args = new List<object>();
				// Arguments are built by parameter type: "x" for strings, an empty user info, and
				// otherwise a two-item timeline list.
				foreach (ParameterInfo p in d.Method.GetParameters())
				{
					if (p.ParameterType == typeof(string))
						args.Add("x");
					else if (p.ParameterType == typeof(TwitterUserInfo))
						args.Add(new TwitterUserInfo());
					else
						args.Add(new List<TwitterTimelineStatus> { new TwitterTimelineStatus(), new TwitterTimelineStatus() });
				}
				d.DynamicInvoke(args.ToArray());
			}
		}
	}
}
