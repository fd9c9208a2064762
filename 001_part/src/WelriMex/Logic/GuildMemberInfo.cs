/*
 * Holds one record: uid and guildId, an unsigned memberType, guildPoint and guildRaidEnergy
 * counters, and three long timestamps.
 */
namespace WelriMex.Logic
{
    public class GuildMemberInfo
    {
        public ulong uid;
        public ulong guildId;
        public uint memberType;
        public uint guildPoint;
        public uint guildRaidEnergy;
        public long guildRaidTimestamp;
        public long joinTimestamp;
        public long attendanceRewardTimestamp;
    }
}
