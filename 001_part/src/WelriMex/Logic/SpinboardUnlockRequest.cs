/*
 * Holds an unsigned dataId and an unsigned level.
 */
namespace WelriMex.Logic
{
    public class SpinboardUnlockRequest
    {
        public uint dataId;
        public uint level;
    }
}
