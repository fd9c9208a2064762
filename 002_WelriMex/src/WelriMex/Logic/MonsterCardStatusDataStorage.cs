/*
 * Reads the "monster_card_status" data file into a dictionary of MonsterCardStatusData rows.
 * MonsterCardStatusData.LoadFromPlist copies every entry of a level's row into a dictionary from
 * name to float.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Monster card stats by level: each level row holds the value of every stat table.
    /// </summary>
    [Serializable]
    public class MonsterCardStatusDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "monster_card_status";
        private Dictionary<int, MonsterCardStatusData> m_monsterCardStatusDataDict;

        public Dictionary<int, MonsterCardStatusData> MonsterCardStatusDataDict { get { return m_monsterCardStatusDataDict; } }

        public MonsterCardStatusDataStorage(string path)
        {
            this.Load<MonsterCardStatusDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_monsterCardStatusDataDict = loadRows(plist, MonsterCardStatusData.LoadFromPlist);
        }
    }
}

[Serializable]
public class MonsterCardStatusData
{
    /// <summary>
    /// Initialized inline, so a row with no entries still yields an empty dictionary rather than
    /// null.
    /// </summary>
    public Dictionary<string, float> value = new Dictionary<string, float>();  // by stat table name (MonsterCardGradeData.atk_table …)

    public static MonsterCardStatusData LoadFromPlist(PList plist)
    {
        MonsterCardStatusData entry = new MonsterCardStatusData();
        foreach (KeyValuePair<string, object> item in plist)
        {
            // Every key is kept as it stands and its value is converted with Convert.ToSingle:
            // {"t1": 12, "t2": 0.5} gives value["t1"] = 12f and value["t2"] = 0.5f. A value that
            // is not numeric throws.
            entry.value.Add(item.Key, Convert.ToSingle(item.Value));
        }
        return entry;
    }
}
