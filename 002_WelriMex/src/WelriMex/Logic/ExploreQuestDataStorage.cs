/*
 * Reads the exploration quest table. The constructor loads the "explore_quest" file from the asset
 * bundle named by the path's folder. The base class's loadRows then builds one ExploreQuestData
 * per top-level entry with LoadFromPlist, keyed by that entry's integer key.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Exploration quests, keyed by quest data id.
    /// </summary>
    [Serializable]
    public class ExploreQuestDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "explore_quest";
        private Dictionary<int, ExploreQuestData> m_exploreQuestDataDict;

        public Dictionary<int, ExploreQuestData> ExploreQuestDataDict { get { return m_exploreQuestDataDict; } }

        public ExploreQuestDataStorage(string path)
        {
            this.Load<ExploreQuestDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_exploreQuestDataDict = loadRows(plist, ExploreQuestData.LoadFromPlist);
        }
    }
}

[Serializable]
public class ExploreQuestData
{
    public string name;             // string bag key
    public double required_time;    // minutes
    public int member_num;          // cards needed to start
    public Dictionary<int, Tuple<int, int>> member;  // slot 1–4: (monster symbol, minimum grade); symbol 0 = any card

    /// <summary>
    /// "member" maps slot numbers to {symbol, grade}.
    /// </summary>
    public static ExploreQuestData LoadFromPlist(PList plist)
    {
        ExploreQuestData entry = new ExploreQuestData();
        entry.name = (string)plist["name"];
        entry.required_time = Convert.ToDouble(plist["required_time"]);
        entry.member_num = (int)plist["member_num"];
        entry.member = new Dictionary<int, Tuple<int, int>>();
        foreach (KeyValuePair<string, object> item in (PList)plist["member"])
        {
            PList member = (PList)item.Value;
            // The slot key is parsed from the plist's string key, so "2" becomes slot 2. A
            // non-integer or repeated slot key throws, and so does the whole load.
            entry.member.Add(int.Parse(item.Key), new Tuple<int, int>((int)member["symbol"], (int)member["grade"]));
        }
        return entry;
    }
}
