/*
 * Holds one notice: noticeId, int noticeType, writer uid and name, int writerType, the text and a
 * long writeTimestamp.
 */
namespace WelriMex.Logic
{
    public class GuildNoticeInfo
    {
        public ulong noticeId;
        public int noticeType;
        public ulong uid;
        public string writer;
        public int writerType;
        public string notice;
        public long writeTimestamp;
    }
}
