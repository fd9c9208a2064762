/*
 * Holds a 64-bit uid and a bool isSubAdmin flag.
 */
namespace WelriMex.Logic
{
    public class GuildSubAdminChangeRequest
    {
        public ulong uid;
        public bool isSubAdmin;
    }
}
