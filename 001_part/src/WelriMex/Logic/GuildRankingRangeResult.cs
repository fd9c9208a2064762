/*
 * Wraps a list of RankingInfo records in rankingInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildRankingRangeResult
    {
        public List<RankingInfo> rankingInfos;
    }
}
