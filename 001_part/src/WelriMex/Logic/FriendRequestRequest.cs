/*
 * Holds only a 64-bit friendUid, with no other fields.
 */
namespace WelriMex.Logic
{
    public class FriendRequestRequest
    {
        public ulong friendUid;
    }
}
