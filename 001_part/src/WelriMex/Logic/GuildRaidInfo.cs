/*
 * Holds chapter and stage, a MonsterInfo boss, clearWave, lastWaveDamage and a bool isClear flag.
 */
namespace WelriMex.Logic
{
    public class GuildRaidInfo
    {
        public uint chapter;
        public uint stage;
        public MonsterInfo boss;
        public uint clearWave;
        public uint lastWaveDamage;
        public bool isClear;
    }
}
