/*
 * Tests two board components that react to the move-complete event. A respawn tracker asks for a
 * piece after a set number of moves, and a logger writes one line to standard error when the board
 * shows an empty spot under a moveable piece. Each test boots the engine host first and removes
 * what it attached, so later tests start from a clean event system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using leash.game.progress;
using leash.game.puzzle;
using UnityEngine;
using Xunit;

namespace Tests.Puzzle
{
	public class BoardTests
	{
		/// <summary>
		/// Raises the move-complete event both components listen for, with the same arguments every
		/// time.
		/// </summary>
		static void Move()
		{
			ZEventSystem.Raise(new PuzzleMoveCompleteEvent(3, true));
		}

		[Fact]
		public void RespawnTrackerRequestsOnceAfterItsMoves()
		{
			EngineHost.Boot();
			var requests = new List<ObjectiveRespawnTracker>();
			Action<ObjectiveRespawnPieceRequestEvent> onRequest = e => requests.Add(e.m_RespawnTracker);
			ZEventSystem.AddListener(onRequest);
			new ObjectiveRespawnTracker(1);
			ZEventSystem.Raise(new PuzzleRoundOverEvent());
			// The tracker made before the round-over event never asks. The one made after it asks
			// on its second move and not again on the third.
			var waiting = new ObjectiveRespawnTracker(2);
			Move();
			Assert.Empty(requests);
			Move();
			Assert.Equal(new[] { waiting }, requests);
			Move();
			Assert.Single(requests);
			ZEventSystem.RemoveListener(onRequest);
		}

		[Fact]
		public void StateLoggerReportsOneGapUnderAMoveablePiece()
		{
			EngineHost.Boot();
			new GameObject("Game").AddComponent<Game>().SetSelected(new LevelRuntime { OverallLevelIndex = 7 });
			var puzzle = new GameObject("Puzzle").AddComponent<global::Puzzle>();
			puzzle.cols = 2;
			puzzle.rows = 3;
			puzzle.puzzleLevelData = new PuzzleLevelData { PuzzleLevel = new PuzzleLevel { name = "Meadow" } };
			EngineHost.Frame(0.1f);
			for (int col = 0; col < 2; col++)
			{
				var bottom = puzzle.GetBoardSpot(new CRPair(col, 2));
				bottom.puzzlePiece = new GameObject().AddComponent<PuzzlePiece>();
				bottom.moveable = true;
			}
			// Column 2 is outside a two-column board, so the lookup returns null rather than
			// throwing.
			Assert.Null(puzzle.GetBoardSpot(new CRPair(2, 0)));

			var logger = new PuzzleStateLogger();
			var error = Console.Error;
			var log = new StringWriter();
			Console.SetError(log);
			try
			{
				// With pieces only in the bottom row there is no gap under a piece, so nothing is
				// logged.
				Move();
				Assert.Equal("", log.ToString());
				for (int col = 0; col < 2; col++)
				{
					var top = puzzle.GetBoardSpot(new CRPair(col, 0));
					top.puzzlePiece = new GameObject().AddComponent<PuzzlePiece>();
					top.moveable = true;
				}
				// The top pieces now sit over empty middle spots, and the logger writes exactly
				// one line naming the level index and the level name.
				Move();
				var lines = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
				Assert.Single(lines);
				Assert.Contains("Level: 7 - Meadow", lines[0]);
				// After Shutdown further moves log nothing. The finally block calls Shutdown again
				// so the listener is removed even when an assertion fails earlier.
				logger.Shutdown();
				Move();
				Assert.Single(log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
			}
			finally
			{
				Console.SetError(error);
				logger.Shutdown();
			}
		}
	}
}
