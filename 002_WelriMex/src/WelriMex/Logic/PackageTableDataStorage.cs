/*
 * Reads the "package_table" data file into a dictionary of PackageTableData rows, each a list of
 * reward targets with counts. The storage constructor passes the joined path to the base class's
 * Load, and the Load(PList) override builds rows with PackageTableData.LoadFromPlist. That method
 * loads each target entry through the generic DataUtility loader.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Reward packages, keyed by package id.
    /// </summary>
    [Serializable]
    public class PackageTableDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "package_table";
        private Dictionary<int, PackageTableData> m_packageTableDataDict;

        public Dictionary<int, PackageTableData> PackageTableDataDict { get { return m_packageTableDataDict; } }

        public PackageTableDataStorage(string path)
        {
            this.Load<PackageTableDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_packageTableDataDict = loadRows(plist, PackageTableData.LoadFromPlist);
        }
    }
}

[Serializable]
public class PackageTableData
{
    public List<PackageTableTargetData> packageTableTargetList;

    /// <summary>
    /// "target" is an array of {target, count}.
    /// </summary>
    public static PackageTableData LoadFromPlist(PList plist)
    {
        PackageTableData entry = new PackageTableData();
        entry.packageTableTargetList = new List<PackageTableTargetData>();
        // Each element must be a PList, or the foreach cast throws InvalidCastException. Targets
        // keep the array's order, and an empty array gives an empty list rather than null.
        foreach (PList target in (List<object>)plist["target"])
        {
            entry.packageTableTargetList.Add(DataUtility<PackageTableTargetData>.LoadFromPlist(target));
        }
        return entry;
    }
}

[Serializable]
public class PackageTableTargetData
{
    public int target;      // RewardType
    public int count;
}
