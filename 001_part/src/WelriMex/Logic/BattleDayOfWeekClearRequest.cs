/*
 * Data class with instance id, success flag, clear turn and freeRespin count.
 */
namespace WelriMex.Logic
{
    public class BattleDayOfWeekClearRequest
    {
        public ulong instanceId;
        public bool isSuccess;
        public uint clearTurn;
        public uint freeRespin;
    }
}
