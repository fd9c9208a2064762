/*
 * Holds one record: 64-bit exploreId, uint dataId and slot, int state, long expireTimstamp and a
 * RewardBoxInfo.
 */
namespace WelriMex.Logic
{
    public class ExploreInfo
    {
        public ulong exploreId;
        public uint dataId;
        public uint slot;
        public int state;
        public long expireTimstamp;
        public RewardBoxInfo reward;
    }
}
