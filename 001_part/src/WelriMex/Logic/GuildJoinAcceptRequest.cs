/*
 * Holds a 64-bit uid and a bool accept flag.
 */
namespace WelriMex.Logic
{
    public class GuildJoinAcceptRequest
    {
        public ulong uid;
        public bool accept;
    }
}
