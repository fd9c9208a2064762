/*
 * Data class with instance id, success flag, freeRespin and signed treasureBoxKey.
 */
namespace WelriMex.Logic
{
    public class DungeonClearRequest
    {
        public ulong instanceId;
        public bool isSuccess;
        public uint freeRespin;
        public int treasureBoxKey;
    }
}
