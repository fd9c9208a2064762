using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Item crafting recipes, keyed by craft id.
    /// </summary>
    [Serializable]
    public class CraftDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "item_craft";
        private Dictionary<int, CraftData> m_craftDataDict;

        public Dictionary<int, CraftData> CraftDataDict { get { return m_craftDataDict; } }

        public CraftDataStorage(string path)
        {
            this.Load<CraftDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_craftDataDict = loadRows(plist, CraftData.LoadFromPlist);
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class CraftData
    {
        public int cost;                                // gold per craft
        public List<Tuple<int, int>> materialList;      // (item id, count); id 0 is an empty slot

        /// <summary>
        /// Three material slots, from material1..material3 and their _count keys.
        /// </summary>
        public static CraftData LoadFromPlist(PList plist)
        {
            CraftData entry = new CraftData();
            entry.cost = (int)plist["cost"];
            entry.materialList = new List<Tuple<int, int>>();
            for (int i = 1; i <= 3; i++)
            {
                entry.materialList.Add(new Tuple<int, int>((int)plist["material" + i], (int)plist["material" + i + "_count"]));
            }
            return entry;
        }
    }
}
