/*
 * Wraps a list of 64-bit guildIds, which stays null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildDataRequest
    {
        public List<ulong> guildIds;
    }
}
