/*
 * Wraps a list of GuildJoinInfo, the same record type that GuildJoinDataResult uses.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildJoinRequestDataResult
    {
        public List<GuildJoinInfo> joinInfos;
    }
}
