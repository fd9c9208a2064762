/*
 * Wraps one GuildRaidInfo in raidInfo, which stays null unless assigned.
 */
namespace WelriMex.Logic
{
    public class GuildRaidDataResult
    {
        public GuildRaidInfo raidInfo;
    }
}
