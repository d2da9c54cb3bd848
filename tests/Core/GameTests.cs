/*
 * Tests for Game, which registers in the GameSystems container and answers a GameRequestStateEvent
 * in two steps: it announces the ending state and the transition at once, then applies the new
 * state on the next frame. Other tests check components that read its quality level or its state.
 * The last test checks the DialogManager's bookkeeping when a puzzle is entered and left. Each
 * test starts with Boot, which calls EngineHost.Boot again.
 */
using System.Collections.Generic;
using leash.core.subsystems;
using leash.game;
using leash.game.progress;
using leash.game.resourcemanager;
using leash.game.state;
using UnityEngine;
using Xunit;

namespace Tests.Core
{
	public class GameTests
	{
		static Game Boot(eQuality quality = eQuality.normal)
		{
			EngineHost.Boot();
			GameObject go = new GameObject("Game");
			// The object stays inactive while Game is added, so the quality level is in place
			// before activation starts the component.
			go.SetActive(false);
			Game game = go.AddComponent<Game>();
			game.m_QualityLevel = quality;
			go.SetActive(true);
			// One frame finishes startup, so the Game is already in the title state when Boot
			// returns.
			EngineHost.Frame(0.1f);
			return game;
		}

		static void Request(eStates state, eStates fallback = eStates.map)
		{
			ZEventSystem.Raise(new GameRequestStateEvent(state, fallback));
			EngineHost.Frame(0.1f);
		}

		[Fact]
		public void RequestedStateChangeGoesThroughGameAndEndsInGameStateEvent()
		{
			// Index 0 of each recorder holds the event from booting into title, so the map
			// request's events sit at index 1.
			using var ending = new Heard<GameStateEndingEvent>();
			using var begin = new Heard<GameStateBeginTransition>();
			using var state = new Heard<GameStateEvent>();
			Game game = Boot();
			Assert.Same(game, SubsystemContainerSingleton<GameSystems>.Get<IGameManager>());
			Assert.Same(game, Game.Get);
			Assert.NotNull(SubsystemContainerSingleton<GameSystems>.Get<IAudioManager>());
			Assert.Equal(eStates.title, game.gameState);

			Time.timeScale = 0.5f;
			ZEventSystem.Raise(new GameRequestStateEvent(eStates.map));
			Assert.Equal(eStates.title, ending[1].ending);
			Assert.Equal(eStates.map, begin[1].next);
			Assert.Equal(eStates.map, game.TransitioningToState);
			// The ending and transition events arrive during Raise, but gameState changes only on
			// the frame.
			Assert.Equal(eStates.title, game.gameState);
			EngineHost.Frame(0.1f);
			Assert.Equal(eStates.map, state[1].state);
			Assert.Equal(eStates.title, game.prevState);
			// Entering the new state resets the time scale to 1.
			Assert.Equal(1f, Time.timeScale);

			// No level selected: a puzzle request ends in its fallback; the debug option keeps the time scale.
			DebugMenu.SetBool("Time/Persistant Time Scale", true);
			Time.timeScale = 0.5f;
			Request(eStates.puzzle, eStates.friends_stats_screen);
			DebugMenu.SetBool("Time/Persistant Time Scale", false);
			Assert.Equal(eStates.friends_stats_screen, game.gameState);
			Assert.Equal(0.5f, Time.timeScale);
			Assert.Equal(3, state.Count);
			// The history joins the three states entered so far with " > "; passing 2 keeps only
			// the last two.
			Assert.Equal("title > map > friends_stats_screen", game.GetStateHistoryString());
			Assert.Equal("map > friends_stats_screen", game.GetStateHistoryString(2));

			// Booting again empties the container and Game.Get.
			EngineHost.Boot();
			Assert.Null(SubsystemContainerSingleton<GameSystems>.Get<IGameManager>());
			Assert.True(Game.Get == null);
		}

		[Fact]
		public void QualityAndStateReadersFollowGame()
		{
			Game game = Boot(eQuality.low);
			// At low quality QualitySelector returns its second argument.
			Assert.Equal("low", game.QualitySelector("normal", "low"));
			GameObject q = new GameObject("q");
			q.SetActive(false);
			q.AddComponent<SetObjectQuality>();
			q.SetActive(true);
			// SetObjectQuality turns its own object off when the quality is low.
			Assert.False(q.activeSelf);

			Camera cam = new GameObject("movie").AddComponent<Camera>();
			new GameObject("toggle").AddComponent<ToggleMovieCamera>().m_camera = cam;
			EngineHost.Frame(0.1f);
			// ToggleMovieCamera keeps the camera off outside the puzzle state and on inside it; a
			// level is selected first so the puzzle request is not sent to its fallback.
			Assert.False(cam.gameObject.activeSelf);
			game.SetSelected(new LevelRuntime());
			Request(eStates.puzzle);
			Assert.True(cam.gameObject.activeSelf);
			Request(eStates.map);
			Assert.False(cam.gameObject.activeSelf);
		}

		static CharacterOutfitFX Pet(out ParticleSystem[] systems)
		{
			GameObject fx2D = new GameObject("2d"), fx3D = new GameObject("3d");
			fx2D.AddComponent<ParticleSystem>();
			fx3D.AddComponent<ParticleSystem>();
			GameObject pet = new GameObject("pet");
			pet.SetActive(false);
			pet.layer = 5;
			CharacterOutfitFX fx = pet.AddComponent<CharacterOutfitFX>();
			fx.m_AttachPoint = pet.transform;
			fx.m_FXPrefab2D = fx2D;
			fx.m_FXPrefab3D = fx3D;
			pet.SetActive(true);
			// The systems found under the pet are the copies CharacterOutfitFX spawned from its
			// prefabs; passing true includes inactive ones.
			systems = pet.GetComponentsInChildren<ParticleSystem>(true);
			return fx;
		}

		[Fact]
		public void CharacterOutfitFXStartsItsLayersSetAfterFiveFrames()
		{
			Boot();
			CharacterOutfitFX fx = Pet(out ParticleSystem[] ps);
			// Four frames leave the effect stopped; the fifth starts only the first system, and
			// deactivating the pet stops it again.
			for (int i = 0; i < 4; i++)
				EngineHost.Frame(0.1f);
			Assert.False(ps[0].isPlaying);
			EngineHost.Frame(0.1f);
			Assert.True(ps[0].isPlaying);
			Assert.False(ps[1].isPlaying);
			fx.gameObject.SetActive(false);
			Assert.False(ps[0].isPlaying);

			// In friends_stats_screen a new pet spawns no effect copies at all.
			Request(eStates.friends_stats_screen);
			Pet(out ps);
			Assert.Empty(ps);
		}

		[Fact]
		public void DialogManagerCountsIntrosAndCyclesTipsWhenLeavingPuzzle()
		{
			Game game = Boot();
			DialogManager dm = new DialogManager();
			GameObject intro = new GameObject("intro");
			// The list starts empty; entering a puzzle whose scene resource index is 2 pads it
			// with zeros and counts index 2 once, giving {0, 0, 1}.
			zCurrentUser.instance.SetPetSeenCounts(new List<int>());
			game.SetSelected(new LevelRuntime { sceneResourceIndex = 2, introPrefab = new AssetReference(intro) });
			ZEventSystem.Raise(new GameRequestStateEvent(eStates.puzzle));
			Assert.Equal(DialogManager.LoadingScreenVariation.None, dm.GetLoadingScreenVariation());
			Assert.Same(intro, dm.GetPetIntroPrefab());
			Assert.Equal(new List<int> { 0, 0, 1 }, zCurrentUser.instance.GetPetSeenCounts());
			// The minimum loading time is 4 s on the first call and 0 on the next.
			Assert.Equal(4f, dm.GetMinimumLoadingScreenTime());
			Assert.Equal(0f, dm.GetMinimumLoadingScreenTime());

			EngineHost.Frame(0.1f);
			ZEventSystem.Raise(new GameRequestStateEvent(eStates.map));
			Assert.Null(dm.GetPetIntroPrefab());
			// After the puzzle is left, the variation steps through values 1 to 11, the twelfth
			// call gives Match3, and the minimum time is 4 again.
			for (int i = 1; i <= 11; i++)
				Assert.Equal((DialogManager.LoadingScreenVariation)i, dm.GetLoadingScreenVariation());
			Assert.Equal(DialogManager.LoadingScreenVariation.Match3, dm.GetLoadingScreenVariation());
			Assert.Equal(4f, dm.GetMinimumLoadingScreenTime());
		}
	}
}
