/*
 * Holds two RankingInfo lists, weekly and alltime, that share one record type.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildRankingResult
    {
        public List<RankingInfo> weekly;
        public List<RankingInfo> alltime;
    }
}
