/*
 * Holds two separate lists, one of GuildInfo and one of GuildMemberInfo records.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildUserDataResult
    {
        public List<GuildInfo> guildInfos;
        public List<GuildMemberInfo> memberInfos;
    }
}
