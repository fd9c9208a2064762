/*
 * Wraps a list of GuildMemberInfo records in memberInfos, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildMemberDataResult
    {
        public List<GuildMemberInfo> memberInfos;
    }
}
