using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Week dungeon chapters, keyed by chapter.
    /// </summary>
    [Serializable]
    public class BattleWeekDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_week";
        private Dictionary<int, BattleWeekData> m_battleWeekDataDict;

        public Dictionary<int, BattleWeekData> BattleWeekDataDict { get { return m_battleWeekDataDict; } }

        public BattleWeekDataStorage(string path)
        {
            this.Load<BattleWeekDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_battleWeekDataDict = loadRows(plist, BattleWeekData.LoadFromPlist);
        }
    }
}

[Serializable]
public class BattleWeekData
{
    /// <summary>
    /// Cards the chapter bars: (1, symbol) bars a monster symbol, (2, grade) a card grade.
    /// </summary>
    public List<Tuple<int, int>> restriction = new List<Tuple<int, int>>();

    /// <summary>
    /// "restriction" is an array of {type, value} entries.
    /// </summary>
    public static BattleWeekData LoadFromPlist(PList plist)
    {
        BattleWeekData entry = new BattleWeekData();
        foreach (PList item in (List<object>)plist["restriction"])
        {
            entry.restriction.Add(new Tuple<int, int>((int)item["type"], (int)item["value"]));
        }
        return entry;
    }
}
