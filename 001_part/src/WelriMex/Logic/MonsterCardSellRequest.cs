/*
 * Wraps a list of 64-bit ids in targetList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class MonsterCardSellRequest
    {
        public List<ulong> targetList;
    }
}
