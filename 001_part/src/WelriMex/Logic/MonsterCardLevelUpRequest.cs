/*
 * Holds a cardId, a list of 64-bit materials and a list of ItemInfo entries.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class MonsterCardLevelUpRequest
    {
        public ulong cardId;
        public List<ulong> materialList;
        public List<ItemInfo> itemUseList;
    }
}
