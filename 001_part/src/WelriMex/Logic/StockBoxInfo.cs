/*
 * Wraps a list of StoreStockInfo entries in stockList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class StockBoxInfo
    {
        public List<StoreStockInfo> stockList;
    }
}
