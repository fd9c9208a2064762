/*
 * Holds developerPayload and receipt strings plus an unsigned iapPlatformType.
 */
namespace WelriMex.Logic
{
    public class PurchaseValidationRequest
    {
        public string developerPayload;
        public string receipt;
        public uint iapPlatformType;
    }
}
