/*
 * Holds an unsigned storeId and slotPos and a bool isCash flag.
 */
namespace WelriMex.Logic
{
    public class StoreSlotUnlockRequest
    {
        public uint storeId;
        public uint slotPos;
        public bool isCash;
    }
}
