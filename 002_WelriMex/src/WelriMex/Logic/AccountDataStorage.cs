using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Link;

namespace WelriMex.Logic
{
    [Serializable]
    public class AccountDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "account";
        private Dictionary<int, AccountData> m_accountDataDict;

        /// <summary>
        /// Keyed by account level.
        /// </summary>
        public Dictionary<int, AccountData> AccountDataDict { get { return m_accountDataDict; } }

        public int MaxLevel { get { return m_accountDataDict.Keys.Max(); } }

        public AccountDataStorage(string path)
        {
            this.Load<AccountDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_accountDataDict = loadRows(plist, AccountData.LoadFromPlist);
        }
    }
}

[Serializable]
public class AccountData
{
    public int exp;                 // exp needed to reach the next level
    public int energy;              // stamina cap at this level
    public int card_cost;           // deck cost cap at this level
    public string[] open_contents;  // lobby objects (by name) that this level opens
    public string[] lock_contents;  // lobby objects still locked at this level

    public static AccountData LoadFromPlist(PList plist)
    {
        AccountData entry = new AccountData();
        entry.exp = (int)plist["exp"];
        entry.energy = (int)plist["energy"];
        entry.card_cost = (int)plist["card_cost"];
        entry.open_contents = ((List<object>)plist["open_contents"]).Cast<string>().ToArray();
        entry.lock_contents = ((List<object>)plist["lock_contents"]).Cast<string>().ToArray();
        return entry;
    }
}
