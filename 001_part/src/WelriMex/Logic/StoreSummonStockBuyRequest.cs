/*
 * Holds an unsigned storeSummonId and button and a bool isFree flag.
 */
namespace WelriMex.Logic
{
    public class StoreSummonStockBuyRequest
    {
        public uint storeSummonId;
        public uint button;
        public bool isFree;
    }
}
