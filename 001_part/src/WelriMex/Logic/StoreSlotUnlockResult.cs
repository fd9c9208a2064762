/*
 * Wraps one StoreStockInfo in storeStock, which stays null unless assigned.
 */
namespace WelriMex.Logic
{
    public class StoreSlotUnlockResult
    {
        public StoreStockInfo storeStock;
    }
}
