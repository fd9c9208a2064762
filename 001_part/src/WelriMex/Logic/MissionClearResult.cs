/*
 * Holds one MissionInfo in nextMission and one RewardResultInfo.
 */
namespace WelriMex.Logic
{
    public class MissionClearResult
    {
        public MissionInfo nextMission;
        public RewardResultInfo rewardResult;
    }
}
