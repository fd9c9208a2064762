/*
 * Data class holding an instance id and an isVip flag.
 */
namespace WelriMex.Logic
{
    public class DungeonContinueRequest
    {
        public ulong instanceId;
        public bool isVip;
    }
}
