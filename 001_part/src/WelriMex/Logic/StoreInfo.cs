/*
 * Holds an unsigned storeId, signed renewCostId and renewCostValue, a long expireTimestamp and a
 * StockBoxInfo.
 */
namespace WelriMex.Logic
{
    public class StoreInfo
    {
        public uint storeId;
        public int renewCostId;
        public int renewCostValue;
        public long expireTimestamp;
        public StockBoxInfo stockBoxInfo;
    }
}
