/*
 * Data class holding phone and deviceId strings, with no validation.
 */
namespace WelriMex.Logic
{
    public class CBTCouponRequest
    {
        public string phone;
        public string deviceId;
    }
}
