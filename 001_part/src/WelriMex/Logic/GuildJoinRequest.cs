/*
 * Holds a single 64-bit guildId and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildJoinRequest
    {
        public ulong guildId;
    }
}
