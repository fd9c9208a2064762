using WelriMex.Logic;

namespace WelriMex.Data
{
    /// <summary>
    /// A store purchase in progress: the platform, its product id and the server's payload.
    /// </summary>
    public class IAPPurchaseData
    {
        public PurchasePlatformType type;
        public string productId;
        public string developerPayload;
    }
}
