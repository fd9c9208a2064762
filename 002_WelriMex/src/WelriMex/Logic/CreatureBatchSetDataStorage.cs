/*
 * Reads the "creature_batch" data file into a dictionary of CreatureBatchSetData rows, each a list
 * of positions loaded one by one through DataUtility. The storage constructor joins the path and
 * file name for the base class's Load, and the Load(PList) override builds the rows with
 * CreatureBatchSetData.LoadFromPlist.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Monster formations, keyed by batch id.
    /// </summary>
    [Serializable]
    public class CreatureBatchSetDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "creature_batch";
        private Dictionary<int, CreatureBatchSetData> m_creatureBatchSetDataDict;

        public Dictionary<int, CreatureBatchSetData> CreatureBatchSetDataDict { get { return m_creatureBatchSetDataDict; } }

        public CreatureBatchSetDataStorage(string path)
        {
            this.Load<CreatureBatchSetDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_creatureBatchSetDataDict = loadRows(plist, CreatureBatchSetData.LoadFromPlist);
        }
    }
}

[Serializable]
public class CreatureBatchSetData
{
    public List<CreatureBatchData> batch;   // one position per creature slot

    /// <summary>
    /// "batch" is an array of {x, y}.
    /// </summary>
    public static CreatureBatchSetData LoadFromPlist(PList plist)
    {
        CreatureBatchSetData entry = new CreatureBatchSetData();
        entry.batch = new List<CreatureBatchData>();
        // The foreach casts each array element to PList, so an element of any other kind throws
        // InvalidCastException. Positions keep the array's order, so the list index matches the
        // slot.
        foreach (PList position in (List<object>)plist["batch"])
        {
            entry.batch.Add(DataUtility<CreatureBatchData>.LoadFromPlist(position));
        }
        return entry;
    }
}
