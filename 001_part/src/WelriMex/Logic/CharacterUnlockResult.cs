/*
 * Data class that wraps a single CharacterInfo field and nothing else.
 */
namespace WelriMex.Logic
{
    public class CharacterUnlockResult
    {
        public CharacterInfo characterInfo;
    }
}
