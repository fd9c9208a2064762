/*
 * Holds an unsigned iapId and an unsigned iapPlatformType.
 */
namespace WelriMex.Logic
{
    public class PurchaseReadyRequest
    {
        public uint iapId;
        public uint iapPlatformType;
    }
}
