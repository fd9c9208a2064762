/*
 * Data class with a RewardResultInfo, an int earnedExp and a TimeEventInfo list.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class DungeonClearResult
    {
        public RewardResultInfo rewardResult;
        public int earnedExp;
        public List<TimeEventInfo> appliedEventInfos;
    }
}
