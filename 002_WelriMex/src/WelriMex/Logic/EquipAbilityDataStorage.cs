/*
 * Reads the "equip_ability" data file into a dictionary of EquipAbilityData rows, each filled by
 * the generic DataUtility loader with an ability type and a value type.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Equipment abilities, keyed by ability id.
    /// </summary>
    [Serializable]
    public class EquipAbilityDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "equip_ability";
        private Dictionary<int, EquipAbilityData> m_equipAbilityDataDict;

        public Dictionary<int, EquipAbilityData> EquipAbilityDataDict { get { return m_equipAbilityDataDict; } }

        public EquipAbilityDataStorage(string path)
        {
            // No separator is added between path and "equip_ability", so path must end in one.
            this.Load<EquipAbilityDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_equipAbilityDataDict = loadRows(plist, DataUtility<EquipAbilityData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class EquipAbilityData
{
    public int ability_type;    // EquipmentItem.AbilityType
    public int value_type;      // 2 = percentage, stored in hundredths
}
