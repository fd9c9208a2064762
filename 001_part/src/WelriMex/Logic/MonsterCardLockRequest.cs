/*
 * Holds a 64-bit cardId and a bool isLock flag.
 */
namespace WelriMex.Logic
{
    public class MonsterCardLockRequest
    {
        public ulong cardId;
        public bool isLock;
    }
}
