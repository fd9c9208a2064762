/*
 * Data class with instance id, success flag, clear turn, freeRespin, damage and magSum values.
 */
namespace WelriMex.Logic
{
    public class BattleFieldRaidClearRequest
    {
        public ulong instanceId;
        public bool isSuccess;
        public uint clearTurn;
        public uint freeRespin;
        public uint damage;
        public uint magSum;
    }
}
