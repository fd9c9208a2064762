/*
 * Data class bundling BattleInfiniteInfo, two long rank values (myRanking, rankLength) and a
 * RankingInfo list.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class BattleInfiniteDataResult
    {
        public BattleInfiniteInfo battleInfiniteInfo;
        public long myRanking;
        public long rankLength;
        public List<RankingInfo> rankingInfos;
    }
}
