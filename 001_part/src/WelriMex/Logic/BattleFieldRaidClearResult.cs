/*
 * Data class that wraps a single RewardResultInfo field and nothing else.
 */
namespace WelriMex.Logic
{
    public class BattleFieldRaidClearResult
    {
        public RewardResultInfo rewardResult;
    }
}
