/*
 * Data class pairing a RewardResultInfo with a signed long ranking value.
 */
namespace WelriMex.Logic
{
    public class BattleInfiniteClearResult
    {
        public RewardResultInfo rewardResult;
        public long ranking;
    }
}
