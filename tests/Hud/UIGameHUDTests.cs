/*
 * Tests for UIGameHUD. When it starts, the HUD builds its goal, score and power-up widgets from
 * the Game, the Puzzle and the ObjectiveManager, then updates them from ZEventSystem events. Hud
 * rebuilds the whole scene after a fresh boot, so no test depends on another. Tests raise puzzle
 * events and step frames with fixed deltas. They then read texts, active objects, spawned
 * children, animator values and the time scale. The aliases shorten nested enum and class names.
 */
using System.Collections.Generic;
using System.Linq;
using leash.core.subsystems;
using leash.game;
using leash.game.progress;
using leash.game.sound;
using TMPro;
using UnityEngine;
using Xunit;
using Gift = zFriendFlixUser.GiftTypes;
using Inv = PowerupInventoryEvent.Inventory;
using OT = Objective.Types;
using Pres = PuzzlePresentationEvent.types;

namespace Tests.Hud
{
	public class UIGameHUDTests
	{
		// A power-up gift type besides ExtraMoves, the only one the enum names.
		const Gift Bomb = (Gift)1;

		static GameObject Obj(string name, Transform parent = null)
		{
			// Parenting keeps local position rather than world position, as in a built prefab.
			var go = new GameObject(name);
			if (parent != null)
				go.transform.SetParent(parent, false);
			return go;
		}

		static T Add<T>(string name, Transform parent = null) where T : Component
		{
			return Obj(name, parent).AddComponent<T>();
		}

		// The puzzle scene: camera, the Game start with a selected level and equipped power-ups, the Puzzle,
		// the ObjectiveManager set up with the goals (3 each), then the HUD built like its prefab and one frame.
		static UIGameHUD Hud(bool timed = false, bool showName = false, params OT[] goals)
		{
			EngineHost.Boot();
			Add<Camera>("Camera");
			var game = Add<Game>("Game");
			var level = new LevelRuntime { OverallLevelIndex = 4 };
			level.Metadata.Name = "Meadow";
			level.Metadata.StarScores = new[] { 100, 200 };
			game.SetSelected(level);
			// The key cannot be bought, the bomb is purchaseable with gift type Bomb, and the saw
			// is purchaseable but passes false last; only the bomb gets a button.
			game.powerupInventory = new PowerupInventoryEvent(
				new Inv("key", new PowerupInventoryEvent.Powerup(), 1, true),
				new Inv("bomb", new PowerupInventoryEvent.Powerup { m_Purchaseable = true, m_GiftType = Bomb }, 1, true),
				new Inv("saw", new PowerupInventoryEvent.Powerup { m_Purchaseable = true }, 1, false));
			Add<global::Puzzle>("Puzzle").puzzleLevelData = new PuzzleLevelData { isTimed = timed, PuzzleLevel = new PuzzleLevel { m_StarScores = new[] { 100, 200 } } };
			var root = new ObjectiveTreeDefinition.Root();
			root.m_Objectives = goals.Select(t => new ObjectiveTreeDefinition.Node { m_Type = t, m_Count = 3 }).ToList();
			Add<ObjectiveManager>("Objectives").Setup(root);
			TestSetup.get.m_ShowPuzzleResourceName = showName;

			var go = new GameObject("HUD");
			go.SetActive(false);
			var h = go.AddComponent<UIGameHUD>();
			var t = go.transform;
			h.m_UnityMoves = Add<TextMeshProUGUI>("Moves", t);
			h.m_MovesAddTarget = Obj("MovesTarget", t);
			h.m_MovesBoughtFX = Obj("BoughtFX", t);
			h.m_MovesBoughtFX.SetActive(false);
			h.m_MovesPurchasedAnimator = Add<Animator>("Purchased", t);
			// Container i gets i empty slot children, so the container for three goals holds Slot0
			// to Slot2.
			h.m_Goals = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				h.m_Goals[i] = Obj("Goals" + i, t);
				for (int j = 0; j < i; j++)
					Obj("Slot" + j, h.m_Goals[i].transform);
			}
			h.m_StarMarkers = new[] { Add<UIMeterMarker>("Star1", t), Add<UIMeterMarker>("Star2", t) };
			h.m_Powerups = new List<Transform> { Obj("Power0", t).transform, Obj("Power1", t).transform };
			var power = Add<UIPowerup>("PowerupPrefab");
			power.m_PulseRoot = Obj("Pulse", power.transform).transform;
			h.m_PowerupPrefab = power.gameObject;
			var goal = Add<UIObjectiveHUD>("GoalPrefab");
			goal.m_CountText = Add<TextMeshProUGUI>("Count", goal.transform);
			goal.m_TutorialHighlight = Obj("Highlight", goal.transform);
			goal.m_TutorialHighlight.SetActive(false);
			h.m_ObjectiveHUDPrefab = goal.gameObject;
			var score = Add<UIScoreObjectiveHUD>("ScorePrefab");
			score.m_ScoreText = Add<TextMeshProUGUI>("Score", score.transform);
			h.m_ScoreObjectivePrefab = score.gameObject;
			h.m_ScoreObjectivePosition = Obj("ScorePos", t).transform;
			h.m_KatieMeter = Add<KatieMeter>("KatiePrefab").gameObject;
			h.m_KatieMeterPosition = Obj("KatiePos", t).transform;
			h.m_ObjectiveTarget = new[] { Obj("Fly0", t).transform, Obj("Fly1", t).transform, Obj("Fly2", t).transform };
			h.m_MoveAlert = Add<UIPrefabHelper>("Alert", t);
			h.m_MoveAlert.m_Prefab = Obj("AlertPrefab");
			h.m_DebugPuzzleNameLabel = Add<TextMeshProUGUI>("DebugName", t);
			h.m_DebugPuzzleNameLabel.gameObject.SetActive(false);
			h.m_FinalMovesLimit = 3;
			h.m_MoveCountAlphaFadeTime = 1f;
			h.m_MoveCountMinAlpha = 0.2f;
			h.m_MoveCountPulseTime = 1f;
			h.m_MoveCountMinScale = 0.5f;
			h.m_MoveCountMaxScale = 1.5f;
			h.m_PowerupPulseTime = 1f;
			h.m_PowerupMinScale = 0.5f;
			h.m_PowerupMaxScale = 1.5f;
			// Activating only after every field is set lets the HUD start with its references in
			// place; the zero-length frame runs its first update.
			go.SetActive(true);
			EngineHost.Frame(0f);
			return h;
		}

		static int Kids(Component c)
		{
			// Counts descendants, inactive ones included, leaving out the object itself.
			return c.GetComponentsInChildren<Transform>(true).Length - 1;
		}

		static void Raise(ZGameEvent e)
		{
			ZEventSystem.Raise(e);
		}

		[Fact]
		public void MovesEventSetsTextShowsAlertOnceAndPlaysPurchase()
		{
			var h = Hud();
			Raise(new PuzzleMovesEvent(12, 0, false));
			Assert.Equal("12", h.m_UnityMoves.text);
			Raise(new PuzzleMovesEvent(6, 0, false));
			Assert.Equal(0, Kids(h.m_MoveAlert));
			Raise(new PuzzleMovesEvent(5, 0, false));
			// The alert appears at five moves or fewer, and only once: at four moves it still has
			// one child.
			Assert.Equal(1, Kids(h.m_MoveAlert));
			Raise(new PuzzleMovesEvent(4, 0, false));
			Assert.Equal("4", h.m_UnityMoves.text);
			Assert.Equal(1, Kids(h.m_MoveAlert));

			// Bought moves hide the alert even at five or fewer, and play the purchase animation and FX.
			Raise(new PuzzleMovesEvent(4, 5, true));
			Assert.Equal(0, Kids(h.m_MoveAlert));
			Assert.True(h.m_MovesPurchasedAnimator.GetBool("MovesAdded"));
			Assert.True(h.m_MovesBoughtFX.activeSelf);
		}

		[Fact]
		public void TimedLevelShowsTimeLeftWithAlertAtTenSeconds()
		{
			var h = Hud(timed: true);
			Raise(new PuzzleMovesEvent(7, 0, false));
			// On a timed level move events leave the text null; the timer sets it, and the alert
			// appears at 10 s.
			Assert.Null(h.m_UnityMoves.text);
			Raise(new PuzzleTimerEvent(11, false));
			Assert.Equal("11", h.m_UnityMoves.text);
			Assert.Equal(0, Kids(h.m_MoveAlert));
			Raise(new PuzzleTimerEvent(10, false));
			Assert.Equal(1, Kids(h.m_MoveAlert));
			// A bought timer event hides the alert and plays the FX, as bought moves do.
			Raise(new PuzzleTimerEvent(40, true));
			Assert.Equal(0, Kids(h.m_MoveAlert));
			Assert.True(h.m_MovesBoughtFX.activeSelf);
		}

		[Fact]
		public void ScoreCountsUpRaisingShownValuesAndFeedsScoreObjective()
		{
			var h = Hud(false, false, OT.Score);
			h.m_ScoreTweenTime = 2f;
			var shown = new List<int>();
			System.Action<PuzzleScoreEvent> onScore = e => shown.Add(e.score);
			ZEventSystem.AddListener(onScore);
			// With a 2 s tween, each 0.5 s frame raises the shown score by 1000 × 0.5 / 2 = 250,
			// giving 250, 500, 750 and 1000; the fifth frame raises nothing because the target is
			// reached.
			Raise(new PuzzleProgressEvent(1000, 1000));
			for (int i = 0; i < 5; i++)
				EngineHost.Frame(0.5f);
			// A lower score is never shown.
			Raise(new PuzzleProgressEvent(400, -600));
			EngineHost.Frame(0.25f);
			ZEventSystem.RemoveListener(onScore);
			Assert.Equal(new[] { 250, 500, 750, 1000 }, shown);
			Assert.Equal("1000", h.m_ScoreObjectivePosition.GetComponentInChildren<UIScoreObjectiveHUD>().m_ScoreText.text);
		}

		[Fact]
		public void GoalsBuiltPerActiveObjectiveInMatchingContainerOnce()
		{
			var h = Hud(false, false, OT.Clock, OT.Score, OT.Paint);
			// Three goals activate only the fourth container, the one with three slots.
			Assert.Equal(new[] { false, false, false, true }, h.m_Goals.Select(g => g.activeSelf));
			var huds = h.m_Goals[3].GetComponentsInChildren<UIObjectiveHUD>();
			// Each goal takes the slot of its index except the score goal, which gets its own
			// prefab at m_ScoreObjectivePosition, so Slot1 stays empty.
			Assert.Equal(new[] { "Slot0", "Slot2" }, huds.Select(g => g.transform.parent.name));
			var paint = huds[1];
			Assert.Equal(OT.Paint, paint.objective.ObjectiveType);
			Assert.Equal("3", paint.m_CountText.text);
			Assert.NotNull(h.m_ScoreObjectivePosition.GetComponentInChildren<UIScoreObjectiveHUD>());
			// Here maxScore is 100, the first of the star scores given.
			Assert.Equal(100, h.m_KatieMeterPosition.GetComponentInChildren<KatieMeter>().maxScore);

			Assert.Same(h.m_ObjectiveTarget[2], h.GetFlyTarget(OT.Paint));
			Assert.Same(h.m_ObjectiveTarget[1], h.GetFlyTarget(OT.Score));
			// Climber is not among the goals and gets target 0.
			Assert.Same(h.m_ObjectiveTarget[0], h.GetFlyTarget(OT.Climber));
			// Index 2 is the paint goal, third in the list.
			h.HighlightObjective(2, true);
			Assert.True(paint.m_TutorialHighlight.activeSelf);

			// The HUD stopped listening: a second update leaves the containers alone.
			h.m_Goals[3].SetActive(false);
			Raise(new ObjectiveManager.ObjectiveUpdateHUDEvent());
			Assert.False(h.m_Goals[3].activeSelf);
		}

		[Fact]
		public void PowerupButtonsForPurchaseableEquippedAndDooberTargets()
		{
			var h = Hud();
			// Only the bomb gets a button, because the key is not purchaseable and the saw's last
			// inventory argument is false.
			Assert.Equal(new[] { "bomb" }, h.PowerupMap.Keys);
			var bomb = h.PowerupMap["bomb"];
			// The key can't be bought, so its slot 0 stays empty; the bomb's doober still finds its button.
			Assert.Same(h.m_Powerups[1], bomb.transform.parent);
			Assert.Equal("bomb", bomb.GetComponent<UIPowerup>().inventory.getID);
			Assert.Equal(0, Kids(h.m_Powerups[0]));

			// Extra moves fly to the moves target; a gift type with no button gets null.
			Assert.Same(h.m_MovesAddTarget.transform, h.GetDooberTarget(Gift.ExtraMoves).target);
			Assert.Same(h.m_Powerups[1], h.GetDooberTarget(Bomb).target);
			Assert.Null(h.GetDooberTarget((Gift)2));
		}

		[Fact]
		public void FinalMovesFadeAndPulseBelowLimitThenResetOnceAtRoundOver()
		{
			var h = Hud();
			var pulse = h.PowerupMap["bomb"].GetComponent<UIPowerup>().m_PulseRoot;
			Raise(new PuzzleMovesEvent(3, 0, false));
			EngineHost.Frame(0.1f);
			// At three moves, which equals the limit, nothing fades or pulses: the font stays at
			// 36 and the pulse scale at 1.
			Assert.Equal(36f, h.m_UnityMoves.fontSize);
			Assert.Equal(1f, pulse.localScale.x);

			Raise(new PuzzleMovesEvent(2, 0, false));
			EngineHost.Frame(0.1f);
			EngineHost.Frame(0.1f);
			// Below the limit the move text fades and shrinks, and the power-up pulse root shrinks
			// too.
			Assert.True(h.m_UnityMoves.color.a < 0.95f);
			Assert.True(h.m_UnityMoves.fontSize < 36f);
			Assert.True(pulse.localScale.x < 0.85f);

			Raise(new PuzzlePresentationEvent(Pres.RoundOverGoalAchieved));
			EngineHost.Frame(0.1f);
			// Round over restores alpha, size and scale once, so a font size set afterwards is not
			// overwritten.
			Assert.Equal(1f, h.m_UnityMoves.color.a);
			Assert.Equal(36f, h.m_UnityMoves.fontSize);
			Assert.Equal(1f, pulse.localScale.x);
			h.m_UnityMoves.fontSize = 20f;
			EngineHost.Frame(0.1f);
			Assert.Equal(20f, h.m_UnityMoves.fontSize);
		}

		[Fact]
		public void ExtraMovesAddAtOnceForOneElseCountUpWithTally()
		{
			var h = Hud();
			var audio = (AudioManager)SubsystemContainerSingleton<GameSystems>.Get<IAudioManager>();
			Raise(new PuzzleMovesEvent(10, 0, false));
			Raise(new IncrementDisplayEvent(Bomb, 4));
			// Non-move gifts leave the count alone, and a single extra move is added at once.
			Raise(new IncrementDisplayEvent(Gift.ExtraMoves, 1));
			Assert.Equal("11", h.m_UnityMoves.text);

			Raise(new IncrementDisplayEvent(Gift.ExtraMoves, 5));
			// Five extra moves count up with the tally sound playing: 13 after 0.4 s, 16 after 1
			// s, and the sound stops on the next frame.
			Assert.Contains("ui_point_tally", audio.playing);
			EngineHost.Frame(0.4f);
			Assert.Equal("13", h.m_UnityMoves.text);
			EngineHost.Frame(0.6f);
			Assert.Equal("16", h.m_UnityMoves.text);
			EngineHost.Frame(0.1f);
			Assert.Empty(audio.playing);
		}

		[Fact]
		public void PauseGameNeedsOneTouchIntroCompleteAndClickable()
		{
			var h = Hud();
			// Before IntroComplete pausing does nothing.
			h.PauseGame();
			Assert.Equal(1f, Time.timeScale);
			Raise(new PuzzlePresentationEvent(Pres.IntroComplete));
			Input.touchCount = 2;
			// Two touches, or IsClickable set to false, also block pausing; a time scale of 0
			// shows the pause took effect.
			h.PauseGame();
			Input.touchCount = 1;
			h.IsClickable = false;
			h.PauseGame();
			Assert.Equal(1f, Time.timeScale);
			h.IsClickable = true;
			h.PauseGame();
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void ShowResourceNameOptionShowsLevelNameInDebugLabel()
		{
			var h = Hud(showName: true);
			var label = h.m_DebugPuzzleNameLabel;
			Assert.True(label.gameObject.activeSelf);
			// The label reads the overall level index, " - ", then the level name.
			Assert.Equal("4 - Meadow", label.text);
			// The option is read live, so turning it off hides the label at once.
			DebugMenu.SetBool("Puzzle/Show Resource Name", false);
			Assert.False(label.gameObject.activeSelf);

			Hud();
			// UIGameHUD.get follows the newest HUD; built with the option off, its label starts
			// hidden and turns on with the option.
			Assert.False(UIGameHUD.get.m_DebugPuzzleNameLabel.gameObject.activeSelf);
			DebugMenu.SetBool("Puzzle/Show Resource Name", true);
			Assert.True(UIGameHUD.get.m_DebugPuzzleNameLabel.gameObject.activeSelf);
		}
	}
}
