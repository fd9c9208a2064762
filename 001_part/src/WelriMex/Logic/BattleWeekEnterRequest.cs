/*
 * Data class holding week id, chapter and stage as unsigned ints.
 */
namespace WelriMex.Logic
{
    public class BattleWeekEnterRequest
    {
        public uint weekId;
        public uint chapter;
        public uint stage;
    }
}
