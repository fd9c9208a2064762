/*
 * Data class that wraps a single DungeonInfo field and nothing else.
 */
namespace WelriMex.Logic
{
    public class BattleWeekEnterResult
    {
        public DungeonInfo dungeonInfo;
    }
}
