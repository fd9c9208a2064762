using System;
using System.Collections.Generic;
using WelriMex.Link;
using WelriMex.Logic;

namespace WelriMex.Logic
{
    /// <summary>
    /// Active skills of monster cards, keyed by skill id.
    /// </summary>
    [Serializable]
    public class SkillActiveDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "skill_active";
        private Dictionary<int, SkillActiveData> m_skillActiveDataDict;

        public Dictionary<int, SkillActiveData> SkillActiveDataDict { get { return m_skillActiveDataDict; } }

        public SkillActiveDataStorage(string path)
        {
            this.Load<SkillActiveDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_skillActiveDataDict = loadRows(plist, SkillActiveData.LoadFromPlist);
        }
    }
}

[Serializable]
public class SkillActiveData
{
    public string name;                 // string bag key
    public string desc;                 // string bag key; {0} value, {1} duration
    public string skillActiveDesc;      // string bag key of the in-battle description
    public string icon;                 // sprite under Sprites/SkillIcons
    public string battleIcon;           // buff icon shown in battle
    public BuffPositionType battleIconPosition;
    public SkillActiveOption option;
    public SkillActiveTarget target;
    public SkillActiveTargetType targetType;
    public string baseEffect;
    public string targetEffect;
    public string target_board_effect;
    public Dictionary<int, SkillActiveLevelData> levelData;    // keyed by skill level, from 1

    /// <summary>
    /// "level" maps each skill level to its SkillActiveLevelData keys.
    /// </summary>
    public static SkillActiveData LoadFromPlist(PList plist)
    {
        PList levels = (PList)plist["level"];
        plist.Remove("level");
        SkillActiveData entry = DataUtility<SkillActiveData>.LoadFromPlist(plist);
        entry.levelData = new Dictionary<int, SkillActiveLevelData>();
        foreach (KeyValuePair<string, object> item in levels)
        {
            entry.levelData.Add(int.Parse(item.Key), SkillActiveLevelData.LoadFromPlist((PList)item.Value));
        }
        return entry;
    }
}

[Serializable]
public class SkillActiveLevelData
{
    public int value;
    public int duration;                // turns
    public int cooldown;                // turns
    public int level_up_gold;           // cost of raising this level
    public List<Tuple<int, int>> materialList;     // (item id, count) needed to raise this level; id 0 = empty

    /// <summary>
    /// Three material slots, from material1..material3 and their _count keys.
    /// </summary>
    public static SkillActiveLevelData LoadFromPlist(PList plist)
    {
        SkillActiveLevelData entry = DataUtility<SkillActiveLevelData>.LoadFromPlist(plist);
        entry.materialList = new List<Tuple<int, int>>();
        for (int i = 1; i <= 3; i++)
        {
            entry.materialList.Add(new Tuple<int, int>((int)plist["material" + i], (int)plist["material" + i + "_count"]));
        }
        return entry;
    }
}
