/*
 * Data class holding a RankingInfo list, which may be null or empty.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class BattleInfiniteUserRankingResult
    {
        public List<RankingInfo> rankingInfos;
    }
}
