/*
 * Wraps a list of GuildJoinInfo records in joinInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildJoinDataResult
    {
        public List<GuildJoinInfo> joinInfos;
    }
}
