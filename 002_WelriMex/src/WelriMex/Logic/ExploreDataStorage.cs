/*
 * Reads the "explore" data file into a dictionary of ExploreData rows, each filled by the generic
 * DataUtility loader with an opening level and a time type.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Exploration slots, keyed by slot.
    /// </summary>
    [Serializable]
    public class ExploreDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "explore";
        private Dictionary<int, ExploreData> m_exploreDataDict;

        public Dictionary<int, ExploreData> ExploreDataDict { get { return m_exploreDataDict; } }

        public ExploreDataStorage(string path)
        {
            // The path must end in a separator, since the file name is appended directly.
            this.Load<ExploreDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_exploreDataDict = loadRows(plist, DataUtility<ExploreData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class ExploreData
{
    public int open_level;      // account level that opens the slot
    public int time_type;       // 1 = exploration, 2 = discovery
}
