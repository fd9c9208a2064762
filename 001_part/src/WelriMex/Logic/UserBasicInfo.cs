/*
 * Gathers one player's profile values: uid, nickname, level, exp, vipGrade, currencies, slot
 * counts, and the 64-bit gameCharacter, profileMonsterCard and spinboard ids. Stamina,
 * dayOfWeekEnergy and battleWeekEnergy are each paired with a long last-check timestamp. Gold is
 * the only unsigned 64-bit counter; cash, cashCumulative and the other counters are unsigned
 * 32-bit.
 */
namespace WelriMex.Logic
{
    public class UserBasicInfo
    {
        public ulong uid;
        public string nickname;
        public ulong gameCharacter;
        public uint level;
        public uint exp;
        public uint vipGrade;
        public ulong gold;
        public uint cash;
        public uint cashCumulative;
        public uint stamina;
        public long staminaLastCheckTimestamp;
        public uint friendPoint;
        public ulong profileMonsterCard;
        public ulong spinboard;
        public uint monstercardSlot;
        public uint equipmentSlot;
        public uint dayOfWeekEnergy;
        public long dayOfWeekLastCheck;
        public uint battleWeekEnergy;
        public long battleWeekLastCheck;
    }
}
