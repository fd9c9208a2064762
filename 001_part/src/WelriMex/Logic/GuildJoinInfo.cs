/*
 * Pairs a guildId and a uid with a long requestTimestamp.
 */
namespace WelriMex.Logic
{
    public class GuildJoinInfo
    {
        public ulong guildId;
        public ulong uid;
        public long requestTimestamp;
    }
}
