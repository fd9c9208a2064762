/*
 * Holds a single 64-bit noticeId and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildNoticeResult
    {
        public ulong noticeId;
    }
}
