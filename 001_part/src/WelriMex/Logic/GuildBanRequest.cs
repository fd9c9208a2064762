/*
 * Holds a single 64-bit uid and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildBanRequest
    {
        public ulong uid;
    }
}
