/*
 * Holds a 64-bit exploreId and a bool isCash flag.
 */
namespace WelriMex.Logic
{
    public class ExploreFinishRequestMessage
    {
        public ulong exploreId;
        public bool isCash;
    }
}
