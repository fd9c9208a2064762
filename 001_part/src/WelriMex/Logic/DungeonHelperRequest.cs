/*
 * Data class holding a uint playType and an isRefresh flag.
 */
namespace WelriMex.Logic
{
    public class DungeonHelperRequest
    {
        public uint playType;
        public bool isRefresh;
    }
}
