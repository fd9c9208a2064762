/*
 * Holds one RewardResultInfo and a list of BuffInfo entries.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class ItemUseResult
    {
        public RewardResultInfo rewardResult;
        public List<BuffInfo> buffs;
    }
}
