/*
 * Holds a single 64-bit uid and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildAdminChangeRequest
    {
        public ulong uid;
    }
}
