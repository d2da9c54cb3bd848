/*
 * Watches for completed puzzle moves and checks the board for a gap that a moveable piece above
 * should have fallen into, logging an error when one is found. The constructor registers the
 * handler with ZEventSystem and Shutdown removes it, so Shutdown must be called once an instance
 * is no longer used, or the handler stays registered. Only the first gap found per move is logged.
 */
using leash.core.logging;
using leash.core.subsystems;
using UnityEngine;

namespace leash.game.puzzle
{
    public class PuzzleStateLogger
    {
        private LogEmitter m_LogEmitter;

        public PuzzleStateLogger()
        {
            m_LogEmitter = new LogEmitter(LogGroups.Game, "PuzzleStateLogger");
            ZEventSystem.AddListener<PuzzleMoveCompleteEvent>(OnPuzzleMoveComplete);
        }

        public void Shutdown()
        {
            ZEventSystem.RemoveListener<PuzzleMoveCompleteEvent>(OnPuzzleMoveComplete);
        }

        private void OnPuzzleMoveComplete(PuzzleMoveCompleteEvent e)
        {
            // Check the board for empty spaces that should be filled.
            Puzzle thePuzzle = Puzzle.get;

            int nCols = thePuzzle.cols;
            int nRows = thePuzzle.rows;

            bool errorFound = false;

            for (int nCol = 0; nCol < nCols; ++nCol)
            {
                // Rows run from the last index down to 0, which the existing comment treats as
                // bottom to top; spots that are off the board, scroll-clipped, blocked or already
                // filled are skipped.
                for (int nRow = (nRows - 1); nRow >= 0; --nRow)
                {
                    // Let's go backwards up the column from the bottom to find
                    // a dropable space that does not have a puzzlepiece.
                    CRPair crPair = new CRPair(nCol, nRow);
                    BoardSpot thisSpot = thePuzzle.GetBoardSpot(crPair);

                    if (thisSpot.offBoard || thisSpot.isScrollClipped || thisSpot.blocked || thisSpot.puzzlePiece != null)
                    {
                        continue;
                    }

                    // Now go up looking for a piece
                    CRPair crPairUp = crPair;

                    // Walks from the empty spot one CRPair.up step at a time; errorFound also
                    // guards this loop, so no new walk starts after the first report.
                    while (!errorFound)
                    {
                        crPairUp += CRPair.up;

                        thisSpot = Puzzle.get.GetBoardSpot(crPairUp);
                        // A missing spot, a clipped or blocked spot, or an m_Block of -1 ends the
                        // walk with nothing logged.
                        if (thisSpot == null || thisSpot.isScrollClipped || thisSpot.blocked || thisSpot.m_Block == -1)
                        {
                            break;
                        }

                        if (thisSpot.puzzlePiece == null)
                        {
                            // Keep looking
                            continue;
                        }

                        if (thisSpot.moveable == false)
                        {
                            // the first piece found is not moveable same as a blocking - break
                            break;
                        }

                        // Reached only when the nearest piece above the gap is moveable and only
                        // empty spots lie between them. The message holds the level index, the
                        // level's name, the cascade match count and whether the last touch was a
                        // merge move.
                        m_LogEmitter.Error("OnPuzzleMoveComplete", "Found Empty BoardSpace that should be filled Level: {0} - {1}, Cascades: {2}, WasCombo: {3}",
                            SubsystemContainerSingleton<GameSystems>.Get<IGameManager>().SelectedLevelRuntime.OverallLevelIndex,
                            Puzzle.get.puzzleLevelData.PuzzleLevel.name,
                            thePuzzle.m_nNumCascadeMatches,
                            thePuzzle.m_pLastTouchInfo.m_bMergeMove);
                        errorFound = true;
                        break;
                    }

                    // This check and the one after the inner loop carry errorFound out of both for
                    // loops, ending the scan after a single report.
                    if (errorFound) break;
                }
                if (errorFound) break;
            }
        }
    }
}
