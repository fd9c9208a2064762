/*
 * Wraps a list of ItemInfo entries in targetItemList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class ItemSellRequest
    {
        public List<ItemInfo> targetItemList;
    }
}
