/*
 * Holds a single 64-bit guildId and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildMemberDataRequest
    {
        public ulong guildId;
    }
}
