/*
 * Holds a single developerPayload string and no other fields.
 */
namespace WelriMex.Logic
{
    public class PurchaseReadyResult
    {
        public string developerPayload;
    }
}
