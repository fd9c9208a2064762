/*
 * Loads the battle_dayofweek table from the given path into a dictionary of rows, each turned into
 * a BattleDayOfWeekData by LoadFromPlist. Each row records, for every weekday, whether that
 * dungeon is open.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Day-of-week dungeons, keyed by symbol (1–4).
    /// </summary>
    [Serializable]
    public class BattleDayOfWeekDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_dayofweek";
        private Dictionary<int, BattleDayOfWeekData> m_battleDayOfWeekDataDict;

        public Dictionary<int, BattleDayOfWeekData> BattleDayOfWeekDataDict { get { return m_battleDayOfWeekDataDict; } }

        public BattleDayOfWeekDataStorage(string path)
        {
            this.Load<BattleDayOfWeekDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_battleDayOfWeekDataDict = loadRows(plist, BattleDayOfWeekData.LoadFromPlist);
        }
    }
}

[Serializable]
public class BattleDayOfWeekData
{
    public Dictionary<DayOfWeek, bool> open;

    /// <summary>
    /// "open" lists seven flags, Sunday first.
    /// </summary>
    public static BattleDayOfWeekData LoadFromPlist(PList plist)
    {
        BattleDayOfWeekData entry = new BattleDayOfWeekData();
        entry.open = new Dictionary<DayOfWeek, bool>();
        // The list must hold at least seven flags, each a boxed bool; with fewer, the index
        // throws.
        List<object> flags = (List<object>)plist["open"];
        for (int day = 0; day < 7; day++)
        {
            // DayOfWeek counts from Sunday at 0, so flags[0] is Sunday and flags[6] is Saturday.
            entry.open.Add((DayOfWeek)day, (bool)flags[day]);
        }
        return entry;
    }
}
