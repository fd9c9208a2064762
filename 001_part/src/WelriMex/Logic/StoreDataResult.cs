/*
 * Wraps a list of StoreInfo entries in storeList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class StoreDataResult
    {
        public List<StoreInfo> storeList;
    }
}
