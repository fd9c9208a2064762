/*
 * Loads the battle_fieldraid table into raids. Each raid holds its stages, parsed by stage number
 * from the row's "stage" sub-table, and DataUtility fills every stage's fields from its stage
 * entry.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Field raids, keyed by raid id.
    /// </summary>
    [Serializable]
    public class BattleFieldRaidDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_fieldraid";
        private Dictionary<int, BattleFieldRaidData> m_battleFieldRaidDataDict;

        public Dictionary<int, BattleFieldRaidData> BattleFieldRaidDataDict { get { return m_battleFieldRaidDataDict; } }

        public BattleFieldRaidDataStorage(string path)
        {
            // The table file name is appended directly to the given path, so the path must end in
            // its own separator.
            this.Load<BattleFieldRaidDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_battleFieldRaidDataDict = loadRows(plist, BattleFieldRaidData.LoadFromPlist);
        }
    }
}

[Serializable]
public class BattleFieldRaidData
{
    public Dictionary<int, FieldRaidStageData> stageList;  // keyed by stage number, from 1

    public static BattleFieldRaidData LoadFromPlist(PList plist)
    {
        BattleFieldRaidData entry = new BattleFieldRaidData();
        entry.stageList = new Dictionary<int, FieldRaidStageData>();
        // Keys are stage numbers stored as strings. A non-numeric key makes int.Parse throw, and
        // two keys that parse to the same number, such as "1" and "01", make Add throw.
        foreach (KeyValuePair<string, object> item in (PList)plist["stage"])
        {
            entry.stageList.Add(int.Parse(item.Key), DataUtility<FieldRaidStageData>.LoadFromPlist((PList)item.Value));
        }
        return entry;
    }
}

[Serializable]
public class FieldRaidStageData
{
    public int energy;
    public int view_boss;       // MonsterData id of the boss shown for the stage
}
