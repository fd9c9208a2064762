/*
 * Wraps one DungeonInfo reference in dungeonInfo, null unless assigned.
 */
namespace WelriMex.Logic
{
    public class GuildRaidEnterResult
    {
        public DungeonInfo dungeonInfo;
    }
}
