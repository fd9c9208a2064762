/*
 * Wraps one GuildInfo, which stays null when nothing has been assigned.
 */
namespace WelriMex.Logic
{
    public class GuildSearchResult
    {
        public GuildInfo guildInfo;
    }
}
