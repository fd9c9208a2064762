/*
 * Wraps a list of PlayerInfo entries in playerInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class PlayerDataResult
    {
        public List<PlayerInfo> playerInfos;
    }
}
