/*
 * Loads summon store entries from path plus store_summon, keyed by integer id. Each entry has a
 * display window and a list of purchasable summon products. StoreSummonData reads its own fields,
 * then hands every element of store_summon_product to StoreSummonProductData.LoadFromPlist. The
 * nested rows use the same direct casts, so a missing key or wrong type in any product aborts the
 * entire table.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    public class StoreSummonDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "store_summon";
        private Dictionary<int, StoreSummonData> m_storeSummonDataDict;

        public Dictionary<int, StoreSummonData> StoreSummonDataDict
        {
            get { return m_storeSummonDataDict; }
        }

        public StoreSummonDataStorage(string path)
        {
            this.Load<StoreSummonDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_storeSummonDataDict = new Dictionary<int, StoreSummonData>();

            foreach(KeyValuePair<string, object> item in plist)
            {
                int key = int.Parse(item.Key);
                m_storeSummonDataDict.Add(key, StoreSummonData.LoadFromPlist((PList)item.Value));
            }
        }
    }

    [Serializable]
    public class StoreSummonData
    {
        public string name{ get; set; }
        public int product_type{ get; set; } // 스킬소환 2
        public int button_num{ get; set; }
        public int priority{ get; set; }
        public string promo_img{ get; set; }
        public DateTime start_time{ get; set; }
        public DateTime end_time{ get; set; }

        /// <summary>
        /// Products keep their array order. Nothing here sorts them by button, priority or cost.
        /// </summary>
        public List<StoreSummonProductData> productList;

        public static StoreSummonData LoadFromPlist(PList plist)
        {
            StoreSummonData entry = new StoreSummonData();

            entry.name = (string) plist["name"];
            entry.product_type = (int) plist["product_type"];
            entry.button_num = (int) plist["button_num"];
            entry.priority = (int) plist["priority"];
            entry.promo_img = (string) plist["promo_img"];
            // Parsed with the device culture. A null string gives DateTime.MinValue, while an
            // unreadable one throws FormatException.
            entry.start_time = Convert.ToDateTime((string) plist["start_time"]);
            entry.end_time = Convert.ToDateTime((string) plist["end_time"]);

            entry.productList = new List<StoreSummonProductData>();
            // Each array element is cast to PList, so a non-dictionary element throws
            // InvalidCastException.
            foreach (PList subPlist in (List<object>) plist["store_summon_product"])
            {
                StoreSummonProductData product = StoreSummonProductData.LoadFromPlist(subPlist);
                entry.productList.Add(product);
            }

            return entry;
        }
    }

    [Serializable]
    public class StoreSummonProductData
    {
        public int button{ get; set; }
        public bool free_able{ get; set; }
        public int free_cooldown{ get; set; }
        public int product{ get; set; }
        public int count{ get; set; }
        public int bonus_type{ get; set; } // 0 캐릭터, 1주주13뽑기, 2소환서12뽑기, 3스킬북 - 스킬소환은 무조건 3
        public int bonus_product{ get; set; }
        public int bonus_count{ get; set; }
        public int cost_ID{ get; set; }
        public int cost_value{ get; set; }

        public static StoreSummonProductData LoadFromPlist(PList plist)
        {
            StoreSummonProductData entry = new StoreSummonProductData();

            entry.button = (int) plist["button"];
            // free_able is stored as an int flag, and only exactly 1 becomes true. Values such as
            // 0, 2 or -1 all read as false.
            entry.free_able = (((int) plist["free_able"]) == 1);
            entry.free_cooldown = (int) plist["free_cooldown"];
            entry.product = (int) plist["product"];
            entry.count = (int) plist["count"];
            entry.bonus_type = (int) plist["bonus_type"];
            entry.bonus_product = (int) plist["bonus_product"];
            entry.bonus_count = (int) plist["bonus_count"];
            entry.cost_ID = (int) plist["cost_ID"];
            entry.cost_value = (int) plist["cost_value"];

            return entry;
        }
    }
}
