/*
 * Data class pairing platform authentication data with device type and id.
 */
namespace WelriMex.Auth
{
    public class LoginRequest
    {
        public PlatformAuthenticationData authenticationData;
        public int deviceType;
        public string deviceId;
    }
}
