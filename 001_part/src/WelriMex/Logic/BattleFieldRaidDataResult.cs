/*
 * Data class holding a list of BattleFieldRaidInfo entries; it may be null.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class BattleFieldRaidDataResult
    {
        public List<BattleFieldRaidInfo> raidInfos;
    }
}
