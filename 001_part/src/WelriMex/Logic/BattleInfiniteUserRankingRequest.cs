/*
 * Data class holding a list of ulong uids, which may be null.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class BattleInfiniteUserRankingRequest
    {
        public List<ulong> uids;
    }
}
