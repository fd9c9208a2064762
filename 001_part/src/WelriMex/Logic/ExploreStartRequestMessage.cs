/*
 * Holds an exploreId plus four 64-bit fields, member1 through member4.
 */
namespace WelriMex.Logic
{
    public class ExploreStartRequestMessage
    {
        public ulong exploreId;
        public ulong member1;
        public ulong member2;
        public ulong member3;
        public ulong member4;
    }
}
