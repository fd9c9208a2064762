/*
 * Plain data class holding an id and token string, nothing else.
 */
namespace WelriMex.Auth
{
    public class FacebookAuthenticationData
    {
        public string id;
        public string token;
    }
}
