/*
 * Holds one package: packageId and iapId, desc and productImg strings, priority, buyType, a signed
 * buyValue and buyCount, and three long timestamps for start, end and availability.
 */
namespace WelriMex.Logic
{
    public class StorePackageInfo
    {
        public uint packageId;
        public uint iapId;
        public string desc;
        public string productImg;
        public uint priority;
        public uint buyType;
        public int buyValue;
        public int buyCount;
        public long startTimestamp;
        public long endTimestamp;
        public long availableTimestamp;
    }
}
