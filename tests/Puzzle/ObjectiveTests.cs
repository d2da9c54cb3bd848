/*
 * Tests the objective system from end to end. It covers a tree of goal sets, the manager that owns
 * the tree for a level, and trackers on board pieces that register with that manager. Trackers
 * collect when their piece is created, pre-destroyed, destroyed or collected by hand. N, Root,
 * Manager and Tracker build these parts in the order a level does, and Manager must run before any
 * Tracker, because trackers look up the live manager when they wake. The tests check reference
 * counts, pending collects, set unlocking, HUD updates, and the hooks that hold the next move or
 * steer respawns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using T = Objective.Types;
using CT = ObjectiveTracker.CollectTime;
using Node = ObjectiveTreeDefinition.Node;
using Object = UnityEngine.Object;

namespace Tests.Puzzle
{
	public class ObjectiveTests
	{
		/// <summary>
		/// Children form the set that is unlocked once this node's count is reached.
		/// </summary>
		internal static Node N(T type, int count, params Node[] children)
		{
			return new Node { m_Type = type, m_Count = count, m_Children = children.ToList() };
		}

		internal static ObjectiveTreeDefinition.Root Root(params Node[] set)
		{
			return new ObjectiveTreeDefinition.Root { m_Objectives = set.ToList() };
		}

		// As the game starts a level: the manager's object, Setup with the level's tree, then the HUD's TryInitialize.
		internal static ObjectiveManager Manager(params Node[] set)
		{
			EngineHost.Boot();
			var m = new GameObject("Objectives").AddComponent<ObjectiveManager>();
			m.Setup(Root(set));
			// TryInitialize raises the HUD update event once, which the first test counts.
			ObjectiveManager.TryInitialize();
			return m;
		}

		// A board piece's tracker, its fields set before Awake as a prefab's are.
		internal static ObjectiveTracker Tracker(T type, CT time = CT.OnDestroy, bool byPieceType = false)
		{
			var go = new GameObject("Piece");
			// Awake runs at the SetActive(true) below, and that is when the tracker registers its
			// type with the manager.
			go.SetActive(false);
			var t = go.AddComponent<ObjectiveTracker>();
			t.m_Type = type;
			t.m_CollectTime = time;
			t.m_AssignMatchingTypeOnPieceTypeSetup = byPieceType;
			go.SetActive(true);
			return t;
		}

		[Fact]
		public void TrackersCompleteGoalsAndUnlockTheNextSet()
		{
			int hud = 0;
			Action<ObjectiveManager.ObjectiveUpdateHUDEvent> onHud = e => hud++;
			ZEventSystem.AddListener(onHud);
			// Climber needs 2 and unlocks Paint; Clock stands alone. That gives 2 active goals out
			// of 3 in total.
			var m = Manager(N(T.Climber, 2, N(T.Paint, 1)), N(T.Clock, 1));
			Assert.Equal(1, hud);
			Assert.Equal(2, m.NumActiveObjectives);
			Assert.Equal(3, m.NumTotalObjectives);

			// An OnCreate tracker collects as soon as it wakes, which finishes the single Clock
			// goal.
			Tracker(T.Clock, CT.OnCreate);
			var a = Tracker(T.Climber);
			var piece = new GameObject().AddComponent<PuzzlePiece>();
			// PreDestroy with a normal destroy sends the piece to the HUD but doesn't count yet.
			// The remaining count drops only when the object is destroyed.
			a.PreDestroy(PuzzlePieceDestroyed.types.normal, piece);
			Assert.Equal(PuzzlePiece.eDieModes.hudObjective, piece.m_DieMode);
			Assert.Equal(2, m.GetActiveObjectiveByType(T.Climber).RemainingCount);
			Object.Destroy(a.gameObject);
			Assert.Equal(1, m.GetActiveObjectiveByType(T.Climber).RemainingCount);
			Assert.Equal(1, hud);

			// An OnPreDestroy tracker counts at PreDestroy. That finishes Climber, unlocks Paint
			// and raises the second HUD event.
			Tracker(T.Climber, CT.OnPreDestroy).PreDestroy();
			Assert.Equal(2, hud);
			Assert.Equal(T.Paint, m.GetActiveObjectiveByIndex(0).ObjectiveType);
			Assert.Equal(1, m.NumActiveObjectives);
			Assert.False(m.IsComplete);

			Tracker(T.Paint, CT.ManualCollect).ManuallyCollect();
			Assert.True(m.IsComplete);
			ZEventSystem.RemoveListener(onHud);
		}

		[Fact]
		public void BlockedPiecesLeaveTheCountOnceAndAreNeverCollected()
		{
			var m = Manager(N(T.Climber, 3));
			// Burned, replaced and climber-exited pieces drop their reference at the first
			// PreDestroy. A second PreDestroy or the destroy changes nothing, and the piece keeps
			// its normal die mode, so the goal still needs all 3.
			foreach (var why in new[] { PuzzlePieceDestroyed.types.burned, PuzzlePieceDestroyed.types.replaced, PuzzlePieceDestroyed.types.climberExited })
			{
				var t = Tracker(T.Climber);
				var piece = new GameObject().AddComponent<PuzzlePiece>();
				Assert.Equal(1, m.GetObjectiveRefCount(T.Climber));
				t.PreDestroy(why, piece);
				t.PreDestroy();
				Assert.Equal(0, m.GetObjectiveRefCount(T.Climber));
				Object.Destroy(t.gameObject);
				Assert.Equal(0, m.GetObjectiveRefCount(T.Climber));
				Assert.Equal(PuzzlePiece.eDieModes.normal, piece.m_DieMode);
			}
			Assert.Equal(3, m.GetActiveObjectiveByIndex(0).RemainingCount);
		}

		[Fact]
		public void ScoreObjectiveCollectsScoreChanges()
		{
			var m = Manager(N(T.Score, 100));
			// After 60 the goal of 100 is still unmet. The second event, adding 50 for a total of
			// 110, completes it.
			ZEventSystem.Raise(new PuzzleProgressEvent(60, 60));
			Assert.False(m.IsComplete);
			ZEventSystem.Raise(new PuzzleProgressEvent(110, 50));
			Assert.True(m.IsComplete);
		}

		[Fact]
		public void RefCountsFollowTrackersAndPieceTypeSetup()
		{
			// The earlier manager goes only after the next one is up; trackers still reach the new one.
			var old = Manager(N(T.Clock, 1));
			var m = new GameObject("Objectives").AddComponent<ObjectiveManager>();
			m.Setup(Root(N(T.MatchingTypeP3, 1)));
			Object.Destroy(old.gameObject);
			var a = Tracker(T.Climber);
			var b = Tracker(T.Climber);
			Assert.Equal(2, m.GetObjectiveRefCount(T.Climber));
			// For an OnDestroy tracker, PreDestroy drops the reference at once. Destroying the
			// object later doesn't drop it a second time.
			a.PreDestroy();
			Assert.Equal(1, m.GetObjectiveRefCount(T.Climber));
			Object.Destroy(a.gameObject);
			Object.Destroy(b.gameObject);
			Assert.Equal(0, m.GetObjectiveRefCount(T.Climber));

			// A None tracker that follows piece type registers nothing until SetupForPieceType.
			// Switching from P2 to P3 moves its reference, and destroying it collects
			// MatchingTypeP3, which completes the goal.
			var t = Tracker(T.None, CT.OnDestroy, true);
			Assert.Equal(0, m.GetObjectiveRefCount(T.None));
			t.SetupForPieceType(PuzzlePiece.eMatchingPieceType.P2);
			Assert.Equal(1, m.GetObjectiveRefCount(T.MatchingTypeP2));
			t.SetupForPieceType(PuzzlePiece.eMatchingPieceType.P3);
			Assert.Equal(0, m.GetObjectiveRefCount(T.MatchingTypeP2));
			Assert.Equal(1, m.GetObjectiveRefCount(T.MatchingTypeP3));
			Assert.False(m.IsComplete);
			Object.Destroy(t.gameObject);
			Assert.Equal(0, m.GetObjectiveRefCount(T.MatchingTypeP3));
			Assert.True(m.IsComplete);
		}

		[Fact]
		public void NextMoveWaitsForTheFinalPendingCollects()
		{
			var m = Manager(N(T.Climber, 1));
			var t = Tracker(T.Climber);
			// With nothing pending, the operation finishes as soon as it is performed.
			var early = new PuzzleNextMoveOperation();
			m.AttachNextMoveOperation(early);
			early.Perform();
			Assert.True(early.isDone);

			t.PreDestroy();
			// After PreDestroy a pending collect would finish the last goal, so the next move is
			// held until the destroy lands and completes it.
			var op = new PuzzleNextMoveOperation();
			m.AttachNextMoveOperation(op);
			op.Perform();
			Assert.False(op.isDone);
			Object.Destroy(t.gameObject);
			Assert.True(m.IsComplete);
			Assert.True(op.isDone);
		}

		[Fact]
		public void PendingCollectsCountOnce()
		{
			var m = Manager(N(T.Climber, 3));
			var o = m.GetActiveObjectiveByIndex(0);
			var a = Tracker(T.Climber);
			a.PreDestroy();
			// c already collected when it woke, so its PreDestroy and destroy add nothing. Only
			// a's destroy counts, taking the remaining count from 3 to 1.
			var c = Tracker(T.Climber, CT.OnCreate);
			c.PreDestroy();
			Assert.False(o.IsCompleteAfterPending);
			Assert.False(m.WillCompleteActiveObjectivesAfterPending());
			Object.Destroy(c.gameObject);
			Object.Destroy(a.gameObject);
			Assert.Equal(1, o.RemainingCount);
			Assert.False(o.IsCompleteAfterPending);
		}

		[Fact]
		public void TreeUnlocksSetBySet()
		{
			// An empty root is invalid, and so is a tree containing a node with a zero count.
			Assert.False(Root().IsValid);
			Assert.False(Root(N(T.Paint, 1, N(T.Clock, 0))).IsValid);
			// Two root sets: Paint unlocks Clock (needing 2), and Climber unlocks EvilWall and
			// NormanLight. That makes five nodes in all.
			var tree = new ObjectiveTree(Root(N(T.Paint, 1, N(T.Clock, 2)), N(T.Climber, 1, N(T.EvilWall, 1), N(T.NormanLight, 1))));
			Assert.Equal(5, tree.GetNumObjectives());
			var active = new List<Objective>();
			tree.GetActiveObjectives(ref active);
			active[0].TryCollect(T.Paint, 1);
			tree.GetActiveObjectives(ref active);
			Assert.Equal(new[] { T.Paint, T.Climber }, active.Select(o => o.ObjectiveType));
			active[1].TryCollect(T.Climber, 1);
			tree.GetActiveObjectives(ref active);
			Assert.Equal(new[] { T.Clock, T.EvilWall, T.NormanLight }, active.Select(o => o.ObjectiveType));

			// The counts sum every node: 1+2+1+1+1 = 6. Once Paint and Climber are done, 2+1+1 = 4
			// remain.
			int total = 0, remaining = 0;
			tree.AddObjectiveCounts(ref total, ref remaining);
			Assert.Equal(6, total);
			Assert.Equal(4, remaining);
			Assert.False(tree.IsIndividualObjectiveClose(1));
			Assert.True(tree.IsIndividualObjectiveClose(2));
			var leaves = new List<Objective>();
			// With both roots done, the leaves are exactly the active set.
			tree.PopulateLeafObjectives(ref leaves);
			Assert.Equal(active, leaves);

			// Collecting 2 of each finishes all three leaves, so nothing stays active.
			active.ForEach(o => o.TryCollect(o.ObjectiveType, 2));
			tree.GetActiveObjectives(ref active);
			Assert.Empty(active);
		}

		[Fact]
		public void RespawnRulesFollowPieceSetAndBlock()
		{
			var m = Manager(new Node { m_Type = T.Climber, m_Count = 2, m_RespawnPieceSetID = "climber", m_RespawnBlock = 1 });
			// With no Climber tracker alive nothing is respawned. With one alive the answer
			// differs between arguments 1 and 2, and a set ID with no matching goal isn't
			// respawned.
			Assert.False(m.ExternalRespawner_ShouldRespawnPieceSetID("climber", 2));
			Tracker(T.Climber);
			Assert.False(m.ExternalRespawner_ShouldRespawnPieceSetID("climber", 1));
			Assert.True(m.ExternalRespawner_ShouldRespawnPieceSetID("climber", 2));
			Assert.False(m.ExternalRespawner_ShouldRespawnPieceSetID("other", 2));
			// Spots for the climber set must have block 1, while other sets accept a spot with
			// block 0.
			Assert.True(m.IsValidRespawnBoardSpot(new BoardSpot { m_Block = 1 }, "climber"));
			Assert.False(m.IsValidRespawnBoardSpot(new BoardSpot { m_Block = 0 }, "climber"));
			Assert.True(m.IsValidRespawnBoardSpot(new BoardSpot { m_Block = 0 }, "other"));
		}
	}
}
