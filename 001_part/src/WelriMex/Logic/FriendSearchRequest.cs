/*
 * Holds a single nickname string and no other fields.
 */
namespace WelriMex.Logic
{
    public class FriendSearchRequest
    {
        public string nickname;
    }
}
