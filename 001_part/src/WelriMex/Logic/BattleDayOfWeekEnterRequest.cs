/*
 * Data class holding chapter, stage, deck id and a ulong helper.
 */
namespace WelriMex.Logic
{
    public class BattleDayOfWeekEnterRequest
    {
        public uint chapter;
        public uint stage;
        public uint deckId;
        public ulong helper;
    }
}
