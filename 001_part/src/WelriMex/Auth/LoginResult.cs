/*
 * Data class with a success flag, uid, session key, error code, ban expiry, nickname, permission
 * and helpId.
 */
namespace WelriMex.Auth
{
    public class LoginResult
    {
        public bool isLoginSuccess;
        public ulong uid;
        public string sessionKey;
        public int loginErrorCode;
        public uint banExpire;
        public string nickname;
        public int specialPermission;
        public string helpId;
    }
}
