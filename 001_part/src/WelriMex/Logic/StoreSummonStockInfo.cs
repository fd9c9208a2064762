/*
 * Holds an unsigned button, costType and costValue, a freeable flag and a long
 * freeAvaialableTimestamp.
 */
namespace WelriMex.Logic
{
    public class StoreSummonStockInfo
    {
        public uint button;
        public uint costType;
        public uint costValue;
        public bool freeable;
        public long freeAvaialableTimestamp;
    }
}
