/*
 * Reads the "equipment" data file into a dictionary of EquipmentData rows, each filled by the
 * generic DataUtility loader with a name key, an icon name and a grade.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Equipment, keyed by equipment data id.
    /// </summary>
    [Serializable]
    public class EquipmentDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "equipment";
        private Dictionary<int, EquipmentData> m_equipmentDataDict;

        public Dictionary<int, EquipmentData> EquipmentDataDict { get { return m_equipmentDataDict; } }

        public EquipmentDataStorage(string path)
        {
            this.Load<EquipmentDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            // Each call builds a new dictionary and drops the previous one; before any call the
            // property gives null.
            m_equipmentDataDict = loadRows(plist, DataUtility<EquipmentData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class EquipmentData
{
    public string name;         // string bag key
    public string resource;     // icon name
    public int grade;
}
