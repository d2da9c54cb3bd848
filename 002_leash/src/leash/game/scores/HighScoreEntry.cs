/*
 * An immutable user ID and score pair, plus a per-level holder whose list reference is fixed but
 * whose contents can change.
 */
using System.Collections.Generic;

namespace leash.game.scores
{
    public struct HighScoreEntry
    {
        public readonly string UserId;
        public readonly int Score;

        public HighScoreEntry(string userId, int score)
        {
            UserId = userId;
            Score = score;
        }
    }

    class LevelHighScores
    {
        public readonly List<HighScoreEntry> ScoreEntries = new List<HighScoreEntry>();
    }
}
