/*
 * Reads the "spinboard" data file into a dictionary of SpinboardData rows. Each row maps board
 * levels to SpinboardLevelData, which is parsed by that type's own LoadFromPlist. SpinboardData is
 * declared inside WelriMex.Logic, so code outside it needs that namespace.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Spin boards, keyed by board data id.
    /// </summary>
    [Serializable]
    public class SpinboardDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "spinboard";
        private Dictionary<int, SpinboardData> m_spinboardDataDict;

        public Dictionary<int, SpinboardData> SpinboardDataDict { get { return m_spinboardDataDict; } }

        public SpinboardDataStorage(string path)
        {
            this.Load<SpinboardDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_spinboardDataDict = loadRows(plist, SpinboardData.LoadFromPlist);
        }
    }

    [Serializable]
    public class SpinboardData
    {
        public Dictionary<int, SpinboardLevelData> spinboardLevelDataDict;    // keyed by board level, from 1

        /// <summary>
        /// Each board level maps to its SpinboardLevelData keys.
        /// </summary>
        public static SpinboardData LoadFromPlist(PList plist)
        {
            SpinboardData entry = new SpinboardData();
            entry.spinboardLevelDataDict = new Dictionary<int, SpinboardLevelData>();
            foreach (KeyValuePair<string, object> item in plist)
            {
                // Each value is cast to PList, so a level entry of another kind throws
                // InvalidCastException. Level keys go through int.Parse, so a non-numeric key
                // throws FormatException, and keys that become duplicates after parsing throw
                // ArgumentException.
                entry.spinboardLevelDataDict.Add(int.Parse(item.Key), SpinboardLevelData.LoadFromPlist((PList)item.Value));
            }
            return entry;
        }
    }
}
