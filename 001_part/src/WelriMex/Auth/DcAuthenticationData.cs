/*
 * Plain data class holding an id and password string, nothing else.
 */
namespace WelriMex.Auth
{
    public class DcAuthenticationData
    {
        public string id;
        public string password;
    }
}
