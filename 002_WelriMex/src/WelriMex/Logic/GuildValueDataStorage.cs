using System;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// One row of guild-wide values, read from a plist whose keys are the value names.
    /// </summary>
    [Serializable]
    public class GuildValueDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "guild_value";
        private GuildValueData m_guildValueData;

        public GuildValueData GuildValueData { get { return m_guildValueData; } }

        public GuildValueDataStorage(string path)
        {
            this.Load<GuildValueDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_guildValueData = DataUtility<GuildValueData>.LoadFromPlist(plist);
        }
    }
}

[Serializable]
public class GuildValueData
{
    public int gp_attendance;                   // guild points per action
    public int gp_story_battle;
    public int gp_infinity_dungeon;
    public int gp_field_raid;
    public int gp_guild_raid;
    public int gp_guild_raid_deal;              // damage per guild point in a guild raid
    public int guild_name_change_cost;
    public int guild_raid_use_enter_count;
    public int guild_raid_weekly_reset_time;    // server-time hours from Sunday 00:00
}
