/*
 * Holds a 64-bit spinboardId with a signed dataId and level.
 */
namespace WelriMex.Logic
{
    public class SpinboardInfo
    {
        public ulong spinboardId;
        public int dataId;
        public int level;
    }
}
