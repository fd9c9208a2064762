using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// In-app purchase products, keyed by IAP id.
    /// </summary>
    [Serializable]
    public class IAPDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "iap";
        private Dictionary<int, IAPData> m_iAPDataDict;

        public Dictionary<int, IAPData> IAPDataDict { get { return m_iAPDataDict; } }

        public IAPDataStorage(string path)
        {
            this.Load<IAPDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_iAPDataDict = loadRows(plist, DataUtility<IAPData>.LoadFromPlist);
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class IAPData
    {
        public string google;       // store product id
        public string apple;        // store product id
        public string price_kr;     // shown price, e.g. "1,100 원"
    }
}
