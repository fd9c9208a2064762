/*
 * Holds a single unsigned deckId and no other fields.
 */
namespace WelriMex.Logic
{
    public class MonsterCardDeckAddRequest
    {
        public uint deckId;
    }
}
