/*
 * Runs a timed end-of-round coroutine: after 5 seconds it sets the target puzzle difficulty to
 * 0.75, one second later to 1, and, if asked, two seconds after that adds an extra piece to the
 * level's fills. Shutdown sets a flag that each step checks after its wait, and puts back the
 * difficulty read when Process started, so Process should have begun before Shutdown is called.
 */
using UnityEngine;
using System.Collections;

namespace leash.game.puzzle
{
    public class EndRoundCascadeLimitProcess
    {
        private const float kEndRoundCascadeFillDifficultyStage1 = 0.75f;
        private const float kEndRoundCascadeFillDifficultyStage2 = 1f;

        /// <summary>
        /// Both switches are fixed at true, so every stage runs; the extra piece also needs
        /// addExtraPiece.
        /// </summary>
        private static readonly bool s_UseEndRoundCascadeFillDifficultyStage2 = true;
        private static readonly bool s_UseEndRoundCascadeFillDifficultyStage3 = true;

        private const float kFillDifficultyDelayStage1 = 5;
        private const float kFillDifficultyDelayStage2 = 1;
        private const float kFillDifficultyDelayStage3 = 2;

        private bool m_IsShutdown;
        /// <summary>
        /// Set only once the extra piece has been added, so callers can tell whether stage three
        /// was skipped or cut off.
        /// </summary>
        private bool m_IsExtraPieceAdded;
        private float m_OriginalDifficulty;

        public bool IsExtraPieceAdded
        {
            get { return m_IsExtraPieceAdded; }
        }

        public IEnumerator Process(bool addExtraPiece)
        {
            m_OriginalDifficulty = DynamicDifficultyManager.get.GetTargetPuzzleDifficulty();

            // removal delay
            yield return new WaitForSeconds(kFillDifficultyDelayStage1);
            // Checked after each wait because Shutdown can run while the coroutine is paused;
            // without it, a later stage would overwrite the restored difficulty.
            if (m_IsShutdown)
                yield break;

            // add fill before removal
            DynamicDifficultyManager.get.SetTargetPuzzleDifficulty(kEndRoundCascadeFillDifficultyStage1);
            if (s_UseEndRoundCascadeFillDifficultyStage2)
            {
                yield return new WaitForSeconds(kFillDifficultyDelayStage2);
                if (m_IsShutdown)
                    yield break;

                // add fill before removal
                DynamicDifficultyManager.get.SetTargetPuzzleDifficulty(kEndRoundCascadeFillDifficultyStage2);
                if (s_UseEndRoundCascadeFillDifficultyStage3)
                {
                    if (addExtraPiece)
                    {
                        yield return new WaitForSeconds(kFillDifficultyDelayStage3);
                        if (m_IsShutdown)
                            yield break;

                        if (Puzzle.get != null && Puzzle.get.puzzleLevelData != null)
                        {
                            Puzzle.get.puzzleLevelData.AddExtraPieceToFills();
                            m_IsExtraPieceAdded = true;
                        }
                    }
                }
            }
        }

        public void Shutdown()
        {
            m_IsShutdown = true;

            DynamicDifficultyManager.get.SetTargetPuzzleDifficulty(m_OriginalDifficulty);
        }
    }
}
