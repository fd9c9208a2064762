/*
 * Holds a single notice string and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildNoticeRequest
    {
        public string notice;
    }
}
