/*
 * Wraps a list of StoreSummonInfo entries in storeSummonList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class StoreSummonDataResult
    {
        public List<StoreSummonInfo> storeSummonList;
    }
}
