/*
 * Holds a signed rewardType, an unsigned typeId and a signed amount.
 */
namespace WelriMex.Logic
{
    public class RewardInfo
    {
        public int rewardType;
        public uint typeId;
        public int amount;
    }
}
