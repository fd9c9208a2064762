/*
 * Holds one RewardResultInfo and a signed long coolTime.
 */
namespace WelriMex.Logic
{
    public class StoreSummonStockBuyResult
    {
        public RewardResultInfo rewardResult;
        public long coolTime;
    }
}
