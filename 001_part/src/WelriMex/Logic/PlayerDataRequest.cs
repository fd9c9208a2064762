/*
 * Wraps a list of 64-bit ids in playerList, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class PlayerDataRequest
    {
        public List<ulong> playerList;
    }
}
