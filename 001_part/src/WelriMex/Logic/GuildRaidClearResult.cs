/*
 * Holds a single signed int guildPoint and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildRaidClearResult
    {
        public int guildPoint;
    }
}
