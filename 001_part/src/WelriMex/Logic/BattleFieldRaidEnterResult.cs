/*
 * Data class that wraps a single DungeonInfo field and nothing else.
 */
namespace WelriMex.Logic
{
    public class BattleFieldRaidEnterResult
    {
        public DungeonInfo dungeonInfo;
    }
}
