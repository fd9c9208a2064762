/*
 * Reads the "guild_emblem" data file into a dictionary of GuildEmblemData rows, each holding only
 * a sprite name filled by the generic DataUtility loader.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Guild emblems, keyed by emblem id.
    /// </summary>
    [Serializable]
    public class GuildEmblemDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "guild_emblem";
        private Dictionary<int, GuildEmblemData> m_guildEmblemDataDict;

        public Dictionary<int, GuildEmblemData> GuildEmblemDataDict { get { return m_guildEmblemDataDict; } }

        public GuildEmblemDataStorage(string path)
        {
            this.Load<GuildEmblemDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            // Replaces the dictionary outright, so rows from an earlier load do not survive a
            // reload.
            m_guildEmblemDataDict = loadRows(plist, DataUtility<GuildEmblemData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class GuildEmblemData
{
    public string resource;     // emblem sprite name
}
