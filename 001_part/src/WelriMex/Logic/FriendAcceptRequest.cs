/*
 * Holds a 64-bit friendUid and a bool accept flag.
 */
namespace WelriMex.Logic
{
    public class FriendAcceptRequest
    {
        public ulong friendUid;
        public bool accept;
    }
}
