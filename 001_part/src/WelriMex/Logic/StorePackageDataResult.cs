/*
 * Wraps a list of StorePackageInfo entries in storePackageList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class StorePackageDataResult
    {
        public List<StorePackageInfo> storePackageList;
    }
}
