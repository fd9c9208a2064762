using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Items, keyed by item data id.
    /// </summary>
    [Serializable]
    public class ItemDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "item";
        private Dictionary<int, ItemData> m_itemDataDict;

        public Dictionary<int, ItemData> ItemDataDict { get { return m_itemDataDict; } }

        public ItemDataStorage(string path)
        {
            this.Load<ItemDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_itemDataDict = loadRows(plist, DataUtility<ItemData>.LoadFromPlist);
        }
    }
}

[Serializable]
public class ItemData
{
    public string name;         // string bag key
    public string resource;     // icon name
    public int effect_ID;       // EffectData id
    public bool card_exp;       // fed to a monster card in its level-up, for its effect's value
}
