/*
 * Data class holding a dataId with isCash and isFirst flags.
 */
namespace WelriMex.Logic
{
    public class CharacterUnlockRequest
    {
        public uint dataId;
        public bool isCash;
        public bool isFirst;
    }
}
