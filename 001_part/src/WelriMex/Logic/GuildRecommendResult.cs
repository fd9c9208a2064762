/*
 * Wraps a list of 64-bit ids in recommendGuilds, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildRecommendResult
    {
        public List<ulong> recommendGuilds;
    }
}
