/*
 * Wraps a list of RewardInfo entries in rewardList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class RewardBoxInfo
    {
        public List<RewardInfo> rewardList;
    }
}
