/*
 * Data class holding a deck id and a ulong helper.
 */
namespace WelriMex.Logic
{
    public class BattleInfiniteEnterRequest
    {
        public uint deckId;
        public ulong helper;
    }
}
