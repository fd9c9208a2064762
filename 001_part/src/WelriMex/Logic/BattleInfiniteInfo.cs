/*
 * Data class with stamina, a long stamina-update timestamp, and last clear level, turn and
 * cumulative turn counters.
 */
namespace WelriMex.Logic
{
    public class BattleInfiniteInfo
    {
        public uint stamina;
        public long lastStaminaUpdateTimestamp;
        public uint lastClearLevel;
        public uint lastClearTurn;
        public uint cumulativeUseTurn;
    }
}
