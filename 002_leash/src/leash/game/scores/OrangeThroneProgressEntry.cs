/*
 * Holds one user's progress record and orders records so that a sort using the comparer puts users
 * who have defeated Snowball first, then higher carrot totals ahead of lower ones within each
 * group.
 */
namespace leash.game.scores
{
    using System.Collections.Generic;

    public struct OrangeThroneProgressEntry
    {
        public OrangeThroneProgressEntry
            (
                string userID,
                int accumulatedCarrots,
                bool hasDefeatedSnowball
            )
        {
            UserID = userID;
            AccumulatedCarrots = accumulatedCarrots;
            HasDefeatedSnowball = hasDefeatedSnowball;
        }

        public string UserID;
        public int AccumulatedCarrots;
        public bool HasDefeatedSnowball;
    }

    public class OrangeThroneProgressEntryComparer : IComparer<OrangeThroneProgressEntry>
    {
        public int Compare(OrangeThroneProgressEntry x, OrangeThroneProgressEntry y)
        {
            // A negative result puts x first, so an entry with HasDefeatedSnowball set outranks
            // one without it regardless of carrots; for example, 5 carrots with the flag beats 900
            // without.
            if (x.HasDefeatedSnowball)
            {
                if (!y.HasDefeatedSnowball)
                {
                    return -1;
                }
                else
                {
                    return CompareCarrots(x, y);
                }
            }
            else if (y.HasDefeatedSnowball)
            {
                return 1;
            }
            else
            {
                return CompareCarrots(x, y);
            }
        }

        /// <summary>
        /// Sorts in descending order, so comparing 10 with 3 returns -1 and 10 comes first; equal
        /// totals return 0 and set no order between the two entries.
        /// </summary>
        int CompareCarrots(OrangeThroneProgressEntry x, OrangeThroneProgressEntry y)
        {
            if (x.AccumulatedCarrots > y.AccumulatedCarrots)
            {
                return -1;
            }

            if (y.AccumulatedCarrots > x.AccumulatedCarrots)
            {
                return 1;
            }

            return 0;
        }
    }
}
