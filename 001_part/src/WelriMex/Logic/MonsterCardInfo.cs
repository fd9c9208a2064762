/*
 * Holds one card: 64-bit cardId, uint dataId, signed grade, level, exp, skillLevel and equip, an
 * isLock flag and a 64-bit exploreId.
 */
namespace WelriMex.Logic
{
    public class MonsterCardInfo
    {
        public ulong cardId;
        public uint dataId;
        public int grade;
        public int level;
        public int exp;
        public bool isLock;
        public ulong exploreId;
        public int skillLevel;
        public int equip;
    }
}
