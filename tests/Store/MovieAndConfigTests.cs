/*
 * Tests store-side helpers: the local save operation, two movie components driven by frames and
 * trigger events, and the rules for cloning level configs and detecting FTUE data. The movie tests
 * end and observe playback through MobileMovieTexture's Finish and IsPlaying, so path switching
 * and quad swapping can be checked frame by frame.
 */
using System.Collections.Generic;
using leash.game.puzzle;
using leash.game.resourcemanager;
using MMT;
using UnityEngine;
using Xunit;
using Config = leash.game.puzzle.PuzzleLevelConfig;

namespace Tests.Store
{
	public class MovieAndConfigTests
	{
		[Fact]
		public void LocalSaveFinishesWithSuccessAtOnce()
		{
			// Run completes synchronously, so no frames are needed.
			var op = new CSaveLocal();
			op.Run();
			Assert.True(op.IsFinished && op.Succeeded);
		}

		[Fact]
		public void ToggleMoviePlaysAfterASecondThenAlternatesPaths()
		{
			EngineHost.Boot();
			var go = new GameObject("movies");
			// The movie fields are set while the object is inactive, so the component has them
			// when it wakes.
			go.SetActive(false);
			var toggle = go.AddComponent<ToggleMovieAnimation>();
			var m1 = toggle.m_movie1 = new MobileMovieTexture { Path = "a" };
			var m2 = toggle.m_movie2 = new MobileMovieTexture { Path = "b" };
			go.SetActive(true);
			// After frames of 0.5 and 0.75 s movie 1 hasn't started. One more 0.25 s frame starts
			// it.
			EngineHost.Frame(0.5f);
			EngineHost.Frame(0.75f);
			Assert.False(m1.IsPlaying);
			EngineHost.Frame(0.25f);
			Assert.True(m1.IsPlaying);
			// When m1 finishes it loads path "b" and plays again. When m2 finishes, m1 goes back
			// to "a" and m2 isn't playing.
			m1.Finish();
			Assert.Equal("b", m1.Path);
			Assert.True(m1.IsPlaying);
			m2.Finish();
			Assert.Equal("a", m1.Path);
			Assert.False(m2.IsPlaying);
		}

		/// <summary>
		/// A quad carrying the trigger player, the clip transform and a renderer, and matched by
		/// the material identifier "mat".
		/// </summary>
		static GameObject Quad()
		{
			var q = new GameObject("quad");
			var play = q.AddComponent<PlayMoviesFromTriggerEvent>();
			play.m_MovieMaterialIdentifier = "mat";
			play.m_MovieTexture = new MobileMovieTexture();
			q.AddComponent<MovieQuadTransformFromClip>();
			q.AddComponent<MeshRenderer>();
			return q;
		}

		static void Trigger(string material, string movie)
		{
			ZEventSystem.Raise(new PlayMoviesFromTriggerEvent.TriggerMovieEvent { m_MovieMaterialIdentifier = material, m_MovieName = movie });
		}

		static string Movie(GameObject q) => q.GetComponent<PlayMoviesFromTriggerEvent>().m_MovieTexture.Path;

		static bool Shown(GameObject q) => q.GetComponent<MeshRenderer>().enabled;

		[Fact]
		public void CyclerPlaysOnFreeQuadElseSwapsToNextQuadOfRingAfterTwoFrames()
		{
			EngineHost.Boot();
			var quads = new List<GameObject> { Quad(), Quad() };
			new GameObject("cycler").AddComponent<MovieQuadCycler>().m_QuadBuffer = quads;
			// One frame lets the cycler start with its quad buffer.
			EngineHost.Frame(0.1f);
			// A trigger plays on the first free quad. A trigger with another material identifier
			// is ignored.
			Trigger("mat", "m1");
			Trigger("other", "x");
			Assert.Equal("m1", Movie(quads[0]));
			Assert.Null(Movie(quads[1]));
			// Each later trigger loads the next quad in the ring, index 1 and then back to 0,
			// while it is active but hidden. It is still hidden after one frame and shown by the
			// third, and the previous quad is then deactivated.
			for (int i = 1; i >= 0; i--)
			{
				Trigger("mat", "m" + (3 - i));
				var next = quads[i];
				Assert.True(next.activeSelf && !Shown(next));
				Assert.Equal("m" + (3 - i), Movie(next));
				EngineHost.Frame(0.1f);
				Assert.False(Shown(next));
				EngineHost.Frame(0.1f);
				EngineHost.Frame(0.1f);
				Assert.True(Shown(next));
				Assert.False(quads[1 - i].activeSelf);
			}
		}

		[Fact]
		public void ChapterCloneGetsFreshLevelsAndReferences()
		{
			// Clone must deep-copy the levels, their asset references and their FTUE steps while
			// keeping flags and names. FtuePopupPrefab was never set, so it stays null.
			var level = new Config.LevelData { LevelReference = new WeakAssetReference("g", "lvl"), CharacterIntroducedInLevel = "cat", IsHardLevel = true, FTUESteps = { new PuzzleFTUESteps() }, SceneObjectAssetName = "props" };
			var chapter = new Config.ChapterVariant { ChapterName = "c", Levels = { level }, ChallengeLevels = { level } };
			var copy = chapter.Clone();
			var l = copy.Levels[0];
			Assert.Equal("c", copy.ChapterName);
			Assert.NotSame(level, l);
			Assert.NotSame(level, copy.ChallengeLevels[0]);
			Assert.NotSame(level.LevelReference, l.LevelReference);
			Assert.Equal(("g", "lvl"), (l.LevelReference.GUID, l.LevelReference.AssetName));
			Assert.Null(l.FtuePopupPrefab);
			Assert.NotSame(level.FTUESteps[0], l.FTUESteps[0]);
			// HasFTUEData is true from the cloned steps alone, since no popup is set.
			Assert.True(l.IsHardLevel && l.IsCharacterIntroducedInLevel && l.HasFTUEData);
			Assert.Equal("props", l.SceneObjectAssetName);
		}

		[Fact]
		public void HasFTUEDataNeedsANamedPopupOrSteps()
		{
			var d = new Config.LevelData();
			// A fresh level has neither FTUE data nor an introduced character.
			Assert.False(d.HasFTUEData || d.IsCharacterIntroducedInLevel);
			// A popup reference with an empty asset name doesn't count, while one with a name
			// does. With both the popup and the steps null there is no FTUE data.
			d.FtuePopupPrefab = new WeakAssetReference("g", "");
			Assert.False(d.HasFTUEData);
			d.FtuePopupPrefab = new WeakAssetReference("g", "p");
			Assert.True(d.HasFTUEData);
			d.FtuePopupPrefab = null;
			d.FTUESteps = null;
			Assert.False(d.HasFTUEData);
		}

		[Fact]
		public void OrangeThroneCloneSharesLevelsButClonesTiers()
		{
			var level = new Config.LevelData();
			var tier = new Config.OrangeThroneRewardTierData { RequiredCarrots = 5, Rewards = { "coin" } };
			var ev = new Config.OrangeThroneEventData { EventID = 7, StartTime = 1, EndTime = 2, Levels = { level }, SnowballDefeatedRewards = { "hat" }, RewardTiers = { tier } };
			// Unlike the chapter clone, the event clone copies its lists but shares the level
			// objects, while reward tiers and their reward lists are cloned.
			var c = ev.Clone();
			Assert.Equal((7L, 1L, 2L), (c.EventID, c.StartTime, c.EndTime));
			Assert.NotSame(ev.Levels, c.Levels);
			Assert.Same(level, c.Levels[0]);
			Assert.NotSame(ev.SnowballDefeatedRewards, c.SnowballDefeatedRewards);
			Assert.Equal("hat", c.SnowballDefeatedRewards[0]);
			var t = c.RewardTiers[0];
			Assert.NotSame(tier, t);
			Assert.NotSame(tier.Rewards, t.Rewards);
			Assert.Equal((5, "coin"), (t.RequiredCarrots, t.Rewards[0]));
		}
	}
}
