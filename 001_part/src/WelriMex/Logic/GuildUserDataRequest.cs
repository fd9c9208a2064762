/*
 * Wraps a list of 64-bit uids, which stays null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GuildUserDataRequest
    {
        public List<ulong> uids;
    }
}
