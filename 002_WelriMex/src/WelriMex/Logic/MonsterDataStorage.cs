using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Enemy monsters, keyed by monster id.
    /// </summary>
    [Serializable]
    public class MonsterDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "monster";
        private Dictionary<int, MonsterData> m_monsterDataDict;

        public Dictionary<int, MonsterData> MonsterDataDict { get { return m_monsterDataDict; } }

        public MonsterDataStorage(string path)
        {
            this.Load<MonsterDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_monsterDataDict = loadRows(plist, MonsterData.LoadFromPlist);
        }
    }
}

[Serializable]
public class MonsterData
{
    public string name;                 // string bag key
    public int monster_type;            // type (symbol) the monster attacks as
    public int appear_effect;           // 2 = dragon boss
    public string assetname;
    public string texture;
    public int texture_reverse;         // 1 = the prefab faces the other way
    public float motion_scale;          // percent
    public Dictionary<int, List<float>> motionData;    // by attack animation: hit times in seconds
    /// <summary>
    /// Attack patterns by pattern group; each is (pattern, chance weight).
    /// </summary>
    public Dictionary<int, List<Tuple<MonsterPatternData, int>>> patternData;

    /// <summary>
    /// "motion" maps animation numbers to hit times; "pattern" is an array of MonsterPatternData
    /// rows, grouped by their pattern key and weighted by prob.
    /// </summary>
    public static MonsterData LoadFromPlist(PList plist)
    {
        PList motions = (PList)plist["motion"];
        List<object> patterns = (List<object>)plist["pattern"];
        plist.Remove("motion");
        plist.Remove("pattern");
        MonsterData entry = DataUtility<MonsterData>.LoadFromPlist(plist);
        entry.motionData = new Dictionary<int, List<float>>();
        foreach (KeyValuePair<string, object> item in motions)
        {
            entry.motionData.Add(int.Parse(item.Key), ((List<object>)item.Value).Select(Convert.ToSingle).ToList());
        }
        entry.patternData = new Dictionary<int, List<Tuple<MonsterPatternData, int>>>();
        foreach (PList item in patterns)
        {
            MonsterPatternData pattern = DataUtility<MonsterPatternData>.LoadFromPlist(item);
            if (entry.patternData.ContainsKey(pattern.pattern) == false)
            {
                entry.patternData.Add(pattern.pattern, new List<Tuple<MonsterPatternData, int>>());
            }
            entry.patternData[pattern.pattern].Add(new Tuple<MonsterPatternData, int>(pattern, pattern.prob));
        }
        return entry;
    }
}

[Serializable]
public class MonsterPatternData
{
    public int pattern;             // pattern group
    public int prob;                // chance weight within the group
    public int life_condition;      // usable at or below this percent of life
    public int life_repeat;         // times usable per life, 0 = no limit
    public int delay;               // turns before the attack
    public int skill_id;
    public int level;
    public int motion;              // attack animation
    public int damage;
    public int next_pattern;        // group to use next
}
