using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Passive skills of monster cards, keyed by skill id.
    /// </summary>
    [Serializable]
    public class SkillPassiveDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "skill_passive";
        private Dictionary<int, SkillPassiveData> m_skillPassiveDataDict;

        public Dictionary<int, SkillPassiveData> SkillPassiveDataDict { get { return m_skillPassiveDataDict; } }

        public SkillPassiveDataStorage(string path)
        {
            this.Load<SkillPassiveDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_skillPassiveDataDict = loadRows(plist, DataUtility<SkillPassiveData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class SkillPassiveData
{
    public string skillName;    // string bag key
    public string skillDesc;    // string bag key; {0} value, {1} condition_value
    public string icon;         // sprite under Sprites/SkillIcons
    public float value;         // percent of defence taken off a hit
    public int condition_value; // attacker type that triggers it
}
