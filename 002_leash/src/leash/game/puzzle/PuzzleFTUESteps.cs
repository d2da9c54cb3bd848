using System;

namespace leash.game.puzzle
{
    /// <summary>
    /// The tutorial (FTUE) steps shown in a puzzle level.
    /// </summary>
    [Serializable]
    public class PuzzleFTUESteps
    {
        public PuzzleFTUESteps Clone()
        {
            return (PuzzleFTUESteps)this.MemberwiseClone();
        }
    }
}
