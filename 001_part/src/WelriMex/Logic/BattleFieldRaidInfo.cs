/*
 * Data class with schedule and raid ids, boss MonsterInfo, damage and clear flag.
 */
namespace WelriMex.Logic
{
    public class BattleFieldRaidInfo
    {
        public uint scheduleId;
        public uint raidId;
        public MonsterInfo boss;
        public uint damage;
        public bool isClear;
    }
}
