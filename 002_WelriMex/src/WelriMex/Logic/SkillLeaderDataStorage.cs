using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Leader skills (of monster cards, characters and spin boards), keyed by skill id.
    /// </summary>
    [Serializable]
    public class SkillLeaderDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "skill_leader";
        private Dictionary<int, SkillLeaderData> m_skillLeaderDataDict;

        public Dictionary<int, SkillLeaderData> SkillLeaderDataDict { get { return m_skillLeaderDataDict; } }

        public SkillLeaderDataStorage(string path)
        {
            this.Load<SkillLeaderDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_skillLeaderDataDict = loadRows(plist, DataUtility<SkillLeaderData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class SkillLeaderData
{
    public string skillName;    // string bag key
    public string skillDesc;    // string bag key; {0} value
    public string icon;         // sprite under Sprites/SkillIcons
    public float value;
}
