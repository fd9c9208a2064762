/*
 * Data class pairing an int platform type with a raw byte payload.
 */
namespace WelriMex.Auth
{
    public class PlatformAuthenticationData
    {
        public int platformType;
        public byte[] payload;
    }
}
