using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Per creature type display values, keyed by creature type.
    /// </summary>
    [Serializable]
    public class CreaturePropertiesStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "creature_properties";
        private Dictionary<int, CreaturePropertiesData> m_creaturePropertiesDataDict;

        public Dictionary<int, CreaturePropertiesData> CreaturePropertiesDataDict { get { return m_creaturePropertiesDataDict; } }

        public CreaturePropertiesStorage(string path)
        {
            this.Load<CreaturePropertiesStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_creaturePropertiesDataDict = loadRows(plist, DataUtility<CreaturePropertiesData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class CreaturePropertiesData
{
    public float height;    // how far above the creature its property icon sits
}
