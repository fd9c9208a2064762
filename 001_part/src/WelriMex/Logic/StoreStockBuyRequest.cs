/*
 * Holds an unsigned storeId and productId and a bool isCoupon flag.
 */
namespace WelriMex.Logic
{
    public class StoreStockBuyRequest
    {
        public uint storeId;
        public uint productId;
        public bool isCoupon;
    }
}
