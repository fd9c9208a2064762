/*
 * Holds one record: guildId, name, desc, emblem, a 64-bit admin, a uint member, and the point and
 * point_weekly values.
 */
namespace WelriMex.Logic
{
    public class GuildInfo
    {
        public ulong guildId;
        public string name;
        public string desc;
        public uint emblem;
        public ulong admin;
        public uint member;
        public uint point;
        public uint point_weekly;
    }
}
