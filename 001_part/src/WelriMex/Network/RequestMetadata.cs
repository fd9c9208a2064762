/*
 * Holds a 64-bit uid and a sessionKey string.
 */
namespace WelriMex.Network
{
    public class RequestMetadata
    {
        public ulong uid;
        public string sessionKey;
    }
}
