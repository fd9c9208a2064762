/*
 * Holds only a 64-bit friendUid, with no other fields.
 */
namespace WelriMex.Logic
{
    public class FriendSendPointRequest
    {
        public ulong friendUid;
    }
}
