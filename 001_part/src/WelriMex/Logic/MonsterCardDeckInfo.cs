/*
 * Holds deckId and symbol as unsigned ints, a 64-bit cardId and a long equipTimestamp.
 */
namespace WelriMex.Logic
{
    public class MonsterCardDeckInfo
    {
        public uint deckId;
        public uint symbol;
        public ulong cardId;
        public long equipTimestamp;
    }
}
