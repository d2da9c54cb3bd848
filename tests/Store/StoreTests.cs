/*
 * Exercises store and cross-promotion UI by raising UI message events built from stub buttons and
 * asserting on lists that the installed singletons record. Each test boots the engine host first
 * and replaces the relevant singleton, so the lists start empty and earlier tests cannot pollute
 * them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.Store
{
	public class StoreTests
	{
		/// <summary>
		/// Builds a bare button carrying only a click command, so a UIMessageEvent can be raised as
		/// if that button were pressed.
		/// </summary>
		internal static UIButtonZ Btn(string command)
		{
			var button = new GameObject(command).AddComponent<UIButtonZ>();
			button.m_ClickCommand = command;
			return button;
		}

		/// <summary>
		/// Every ad shares campaign "c", so the records asserted below read as "app/c", for example
		/// "map/c".
		/// </summary>
		static void Ad(Transform parent, string app, bool map)
		{
			var go = new GameObject(app);
			go.transform.SetParent(parent, false);
			var ad = go.AddComponent<UICrossPromoAd>();
			ad.m_AppName = app;
			ad.m_CampaignName = "c";
			ad.m_MapButton = map;
		}

		[Fact]
		public void CrossPromoPopupReportsEachAdOnceAndShowsIncentiveOnlyWhenItShould()
		{
			EngineHost.Boot();
			var apps = CrossPromotionApps.instance = new CrossPromotionApps { IncentivizedApps = { "app" } };
			var go = new GameObject("popup");
			// The popup object starts inactive so each later SetActive(true) is a separate
			// activation the popup reacts to.
			go.SetActive(false);
			Ad(go.transform, "a", false);
			Ad(go.transform, "b", false);
			var coin = new GameObject("coin");
			var popup = go.AddComponent<UICrossPromotionAppPopup>();
			popup.m_AppIdentifier = "app";
			popup.m_CoinIncentive = coin;
			go.SetActive(true);
			Assert.True(coin.activeSelf);
			go.SetActive(false);
			// Activating with no coin object set must still work; this pass also must not report
			// the incentive.
			popup.m_CoinIncentive = null;
			go.SetActive(true);
			go.SetActive(false);
			// With no incentivized apps left, the third activation must hide the coin even though
			// it is set again.
			apps.IncentivizedApps.Clear();
			popup.m_CoinIncentive = coin;
			go.SetActive(true);
			Assert.False(coin.activeSelf);
			// Three activations still report each ad only once.
			Assert.Equal(new[] { "a/c", "b/c" }, apps.PopupsShown);
			Assert.Equal(new[] { "app" }, apps.IncentivesShown);
		}

		[Fact]
		public void CrossPromoAdsLaunchOrCloseOnCommandsAsTheMapSwitchSays()
		{
			EngineHost.Boot();
			var apps = CrossPromotionApps.instance = new CrossPromotionApps();
			Ad(null, "map", true);
			Ad(null, "pop", false);
			foreach (string command in new[] { "launch cross promotion app from map", "launch cross promotion app", "cancel cross promotion app popup", "other" })
			{
				ZEventSystem.Raise(new UIMessageEvent(Btn(command)));
			}
			// Only the non-map ad ever records a close.
			Assert.Equal(new[] { "map/c", "pop/c", "pop/c" }, apps.Launched);
			Assert.Equal(new[] { "pop/c" }, apps.Closed);
		}

		[Fact]
		public void DebugAllowanceShowsMenuOrAllowanceAndDoubleTapPressesMenuButton()
		{
			EngineHost.Boot();
			IAPManager.instance = new IAPManager();
			var menu = Btn("debug");
			var allowance = new GameObject("allowance");
			var ui = new GameObject("ui").AddComponent<UIDebugAllowance>();
			ui.m_DebugMenu = menu.gameObject;
			ui.m_Allowance = allowance;
			// The debug flag is off at the first frame, so the menu shows and the allowance stays
			// hidden.
			EngineHost.Frame(0.1f);
			Assert.True(menu.gameObject.activeSelf && !allowance.activeSelf);
			IAPManager.instance.m_bDebugAllowance = true;
			// The new flag value is applied only when the change event is raised.
			ZEventSystem.Raise(new DebugAllowanceChanged());
			Assert.True(!menu.gameObject.activeSelf && allowance.activeSelf);
			UIMessageEvent sent = null;
			var bank = new ZEventBank(ZEventBank.Listener<UIMessageEvent>(e => sent = e));
			// A double tap must press the debug menu button, seen as a UIMessageEvent carrying
			// that button.
			ui.onAllowanceDoubleTapped();
			bank.RemoveAll();
			Assert.Same(menu, sent.buttonZ);
		}

		[Fact]
		public void PowerupPopupKeepsOnlyAFinishedPurchaseShowsEachPowerupThenCloses()
		{
			EngineHost.Boot();
			var game = new GameObject("game").AddComponent<Game>();
			var store = CoinPurchaseProducts.instance = new CoinPurchaseProducts();
			var gift = new PowerupInventoryEvent.Powerup { m_GiftType = zFriendFlixUser.GiftTypes.ExtraMoves };
			// Counts start at hammer 1, shuffle 0, bomb 5, and the list below is indexed in that
			// order.
			game.powerupInventory = new PowerupInventoryEvent(new PowerupInventoryEvent.Inventory("hammer", gift, 1, false), new PowerupInventoryEvent.Inventory("shuffle", gift, 0, false), new PowerupInventoryEvent.Inventory("bomb", gift, 5, false));
			var inv = game.powerupInventory.getInvList(true);
			var popup = new GameObject("popup").AddComponent<UIBuyPowerupCoinProductPopup>();
			popup.m_CoinProductID = "coins";
			popup.m_CancelButton = Btn("cancel");
			popup.m_Quantity = 2;
			popup.m_PowerupIDs.AddRange(new[] { "hammer", "shuffle" });
			var commands = new List<string>();
			var shown = new List<int>();
			int flushes = 0;
			var bank = new ZEventBank(ZEventBank.Listener<UIMessageEvent>(e => commands.Add(e.command)), ZEventBank.Listener<PowerupInventoryEvent>(e => flushes++), ZEventBank.Listener<IncrementDisplayEvent>(e => shown.Add(e.m_AmountToAdd)));
			var confirm = Btn("confirmbuycoinproduct");
			ZEventSystem.Raise(new UIMessageEvent(confirm));
			EngineHost.Frame(0.1f);
			// Confirming adds the popup's quantity of 2 to each listed powerup at once, giving 3
			// and 2, while bomb stays 5; one inventory event is raised.
			Assert.Equal((3, 2, 5, 1), (inv[0].count, inv[1].count, inv[2].count, flushes));
			store.EndPurchases(CStoreResult.FAILED, 0);
			EngineHost.Frame(0.1f);
			// A failed purchase takes the grant back to 1 and 0 and raises a second inventory
			// event.
			Assert.Equal((1, 0, 5, 2), (inv[0].count, inv[1].count, inv[2].count, flushes));
			ZEventSystem.Raise(new UIMessageEvent(confirm));
			store.EndPurchases(CStoreResult.FINISHED, 199);
			EngineHost.Frame(0.1f);
			bank.RemoveAll();
			Assert.Equal((3, 2, 5, 3), (inv[0].count, inv[1].count, inv[2].count, flushes));
			// Only the finished purchase shows each powerup's increment of 2, after which the
			// popup presses its cancel button to close.
			Assert.Equal(new[] { 2, 2 }, shown);
			Assert.Equal(new[] { "confirmbuycoinproduct", "confirmbuycoinproduct", "cancel" }, commands);
		}
	}
}
