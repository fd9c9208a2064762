/*
 * Holds an unsigned deckId and pos and a 64-bit cardId.
 */
namespace WelriMex.Logic
{
    public class MonsterCardEquipRequest
    {
        public uint deckId;
        public uint pos;
        public ulong cardId;
    }
}
