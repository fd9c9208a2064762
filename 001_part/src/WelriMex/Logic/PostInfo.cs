/*
 * Holds a 64-bit postId, a popup string and a long expireDateTimestamp.
 */
namespace WelriMex.Logic
{
    public class PostInfo
    {
        public ulong postId;
        public string popup;
        public long expireDateTimestamp;
    }
}
