/*
 * Loads the battle_guildraid table into guild raids. Each raid has its last stage number and the
 * stages that StageData.LoadStageList builds from the row's "stage" sub-table.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Guild raids, keyed by chapter (level type + 1).
    /// </summary>
    [Serializable]
    public class BattleGuildRaidDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_guildraid";
        private Dictionary<int, BattleGuildRaidData> m_battleGuildRaidDataDict;

        public Dictionary<int, BattleGuildRaidData> BattleGuildRaidDataDict { get { return m_battleGuildRaidDataDict; } }

        public BattleGuildRaidDataStorage(string path)
        {
            this.Load<BattleGuildRaidDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            // Rows are built one by one through BattleGuildRaidData.LoadFromPlist.
            m_battleGuildRaidDataDict = loadRows(plist, BattleGuildRaidData.LoadFromPlist);
        }
    }
}

[Serializable]
public class BattleGuildRaidData
{
    public int stage_num;                       // the last stage of the raid
    public Dictionary<int, StageData> stageList;

    public static BattleGuildRaidData LoadFromPlist(PList plist)
    {
        BattleGuildRaidData entry = new BattleGuildRaidData();
        // This is a direct unbox, so the value must be a boxed int; a boxed long or double would
        // throw InvalidCastException.
        entry.stage_num = (int)plist["stage_num"];
        entry.stageList = StageData.LoadStageList((PList)plist["stage"]);
        return entry;
    }
}
