using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Guild levels, keyed by guild level.
    /// </summary>
    [Serializable]
    public class GuildDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "guild_level";
        private Dictionary<int, GuildLevelData> m_guildLevelDataDict;

        public Dictionary<int, GuildLevelData> GuildLevelDataDict { get { return m_guildLevelDataDict; } }

        public GuildDataStorage(string path)
        {
            this.Load<GuildDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_guildLevelDataDict = loadRows(plist, GuildLevelData.LoadFromPlist);
        }
    }
}

[Serializable]
public class GuildLevelData
{
    public int exp;                     // guild points to the next level
    public int member_max;
    public int store_slot_num;          // guild store slots open at this level
    public int guild_raid_enter_count;  // weekly guild raid entries per member
    public List<int> skillList;         // level of each guild skill (slot order)

    public static GuildLevelData LoadFromPlist(PList plist)
    {
        GuildLevelData entry = new GuildLevelData();
        entry.exp = (int)plist["exp"];
        entry.member_max = (int)plist["member_max"];
        entry.store_slot_num = (int)plist["store_slot_num"];
        entry.guild_raid_enter_count = (int)plist["guild_raid_enter_count"];
        entry.skillList = ((List<object>)plist["skill"]).Cast<int>().ToList();
        return entry;
    }
}
