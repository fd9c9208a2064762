using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Store products (the currency shop's and each store's stocks), keyed by product id.
    /// </summary>
    [Serializable]
    public class ProductDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "product";
        private Dictionary<int, ProductData> m_productDataDict;

        public Dictionary<int, ProductData> ProductDataDict { get { return m_productDataDict; } }

        public ProductDataStorage(string path)
        {
            this.Load<ProductDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_productDataDict = loadRows(plist, DataUtility<ProductData>.LoadFromPlist);
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class ProductData
    {
        public string name;         // string bag key
        public string icon;         // sprite under Sprites/CurrencyShopIcons
        public int count;
        public int bonus_count;
        public int cost_ID;         // CurrencyType; 101 = real money, then cost_value is the IAPData id
        public int cost_value;
        public int coupon_ID;       // item that can pay instead
        public int coupon_cost;
        public int store_ID;        // StoreManager.StoreIDType of the store that sells it (1-3: a currency shop tab)
    }
}
