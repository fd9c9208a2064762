/*
 * Wraps one RewardResultInfo in rewardResult, which stays null unless assigned.
 */
namespace WelriMex.Logic
{
    public class StoreStockBuyResult
    {
        public RewardResultInfo rewardResult;
    }
}
