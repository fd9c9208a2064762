/*
 * Pairs an unsigned dataId with an unsigned count. The parameterless constructor leaves both at
 * zero, while the two-argument constructor sets both.
 */
namespace WelriMex.Logic
{
    public class ItemInfo
    {
        public uint dataId;
        public uint count;

        public ItemInfo()
        {
        }

        public ItemInfo(uint dataId, uint count)
        {
            this.dataId = dataId;
            this.count = count;
        }
    }
}
