/*
 * Holds an unsigned productId, costType and costValue, a signed stock and a RewardBoxInfo.
 */
namespace WelriMex.Logic
{
    public class StoreStockInfo
    {
        public uint productId;
        public uint costType;
        public uint costValue;
        public int stock;
        public RewardBoxInfo rewardBox;
    }
}
