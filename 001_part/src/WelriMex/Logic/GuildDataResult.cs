/*
 * Wraps a list of GuildInfo records in guildInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildDataResult
    {
        public List<GuildInfo> guildInfos;
    }
}
