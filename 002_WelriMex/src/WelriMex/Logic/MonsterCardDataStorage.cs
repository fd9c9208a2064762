using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Monster cards, keyed by card data id.
    /// </summary>
    [Serializable]
    public class MonsterCardDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "monster_card";
        private Dictionary<int, MonsterCardData> m_monsterCardDataDict;

        public Dictionary<int, MonsterCardData> MonsterCardDataDict { get { return m_monsterCardDataDict; } }

        public MonsterCardDataStorage(string path)
        {
            this.Load<MonsterCardDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_monsterCardDataDict = loadRows(plist, MonsterCardData.LoadFromPlist);
        }
    }
}

[Serializable]
public class MonsterCardData
{
    public string name;                 // string bag key
    public int monster_id;              // MonsterData id of the card's creature in battle
    public int symbol;                  // slot machine symbol
    public int base_grade;
    public int max_grade;
    public string portrait;
    public string portraitassetname;
    public string assetname;            // bundle of the monster's prefab
    public string texture;              // prefab name
    public Dictionary<int, MonsterCardGradeData> gradeData;    // keyed by grade

    /// <summary>
    /// "grade" maps each grade to its MonsterCardGradeData keys.
    /// </summary>
    public static MonsterCardData LoadFromPlist(PList plist)
    {
        PList grades = (PList)plist["grade"];
        plist.Remove("grade");
        MonsterCardData entry = DataUtility<MonsterCardData>.LoadFromPlist(plist);
        entry.gradeData = new Dictionary<int, MonsterCardGradeData>();
        foreach (KeyValuePair<string, object> item in grades)
        {
            entry.gradeData.Add(int.Parse(item.Key), DataUtility<MonsterCardGradeData>.LoadFromPlist((PList)item.Value));
        }
        return entry;
    }
}

[Serializable]
public class MonsterCardGradeData
{
    public int max_level;
    public int cost;                    // deck cost
    public int active_skill;            // SkillActiveData id, 0 = none
    public int leader_skill;            // SkillLeaderData id, 0 = none
    public int passive_skill;           // SkillPassiveData id, 0 = none
    public string atk_table;            // MonsterCardStatusData value keys
    public string def_table;
    public string life_table;
    public string exp_table;
    public int grade_up_gold;
    public int feed_gold;
    public int feed_exp;
    public int feed_exp_inc;            // feed exp added per level of the material card
    public int sell_price;
}
