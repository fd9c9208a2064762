/*
 * Reads the "guild_skill" data file into a dictionary of GuildSkillData rows through the generic
 * DataUtility loader.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Guild passive skills, keyed by skill id (slot + 1).
    /// </summary>
    [Serializable]
    public class GuildSkillDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "guild_skill";
        private Dictionary<int, GuildSkillData> m_guildSkillDataDict;

        public Dictionary<int, GuildSkillData> GuildSkillDataDict { get { return m_guildSkillDataDict; } }

        public GuildSkillDataStorage(string path)
        {
            this.Load<GuildSkillDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_guildSkillDataDict = loadRows(plist, DataUtility<GuildSkillData>.LoadFromPlist);
        }
    }
}

/// <summary>
/// Has no fields, so its instances carry no data and only the dictionary's keys hold information.
/// </summary>
[Serializable]
public class GuildSkillData
{
}
