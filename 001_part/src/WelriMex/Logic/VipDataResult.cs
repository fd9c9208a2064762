/*
 * Holds an unsigned grade and a list of VipBenefitInfo entries.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class VipDataResult
    {
        public uint grade;
        public List<VipBenefitInfo> vipInfos;
    }
}
