/*
 * Plain data class holding an id and authKey string, nothing else.
 */
namespace WelriMex.Auth
{
    public class GoogleAuthenticationData
    {
        public string id;
        public string authKey;
    }
}
