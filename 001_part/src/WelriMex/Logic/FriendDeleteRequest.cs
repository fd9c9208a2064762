/*
 * Holds only a 64-bit friendUid, with no other fields.
 */
namespace WelriMex.Logic
{
    public class FriendDeleteRequest
    {
        public ulong friendUid;
    }
}
