/*
 * Data class holding a single ulong characterId and nothing else.
 */
namespace WelriMex.Logic
{
    public class CharacterChangeRequest
    {
        public ulong characterId;
    }
}
