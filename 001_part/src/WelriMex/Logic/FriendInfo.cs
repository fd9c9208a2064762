/*
 * Holds a 64-bit friendUid, an int state and two long timestamp fields.
 */
namespace WelriMex.Logic
{
    public class FriendInfo
    {
        public ulong friendUid;
        public int state;
        public long lastFriendPointSendTimestamp;
        public long friendRequestAvailableTimestamp;
    }
}
