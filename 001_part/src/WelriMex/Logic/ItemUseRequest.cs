/*
 * Holds one ItemInfo reference and a 64-bit target.
 */
namespace WelriMex.Logic
{
    public class ItemUseRequest
    {
        public ItemInfo itemUseInfo;
        public ulong target;
    }
}
