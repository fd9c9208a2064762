/*
 * Holds a storeId, a priority, a promoImg string, a long endTimestamp and a list of
 * StoreSummonStockInfo entries.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class StoreSummonInfo
    {
        public uint storeId;
        public uint priority;
        public string promoImg;
        public long endTimestamp;
        public List<StoreSummonStockInfo> stockList;
    }
}
