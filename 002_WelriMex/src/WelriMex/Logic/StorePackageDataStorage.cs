/*
 * Loads store package definitions from path plus store_package and keys them by integer id. Each
 * package carries its tab, appearance and purchase-limit settings, images, an in-app purchase id
 * and a sales window. The package fields are read by hand with direct casts. Each content row is
 * built by DataUtility<StorePackageContentData>.LoadFromPlist. Start and end strings become
 * DateTime during loading, so a bad date fails the whole table.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    public class StorePackageDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "store_package";
        private Dictionary<int, StorePackageData> m_storePackageDataDict;

        public Dictionary<int, StorePackageData> StorePackageDataDict
        {
            get { return m_storePackageDataDict; }
        }

        public StorePackageDataStorage(string path)
        {
            this.Load<StorePackageDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_storePackageDataDict = new Dictionary<int, StorePackageData>();

            foreach(KeyValuePair<string, object> item in plist)
            {
                int key = int.Parse(item.Key);
                m_storePackageDataDict.Add(key, StorePackageData.LoadFromPlist((PList)item.Value));
            }
        }
    }

    [Serializable]
    public class StorePackageData
    {
        public string name { get; set; }
        public string desc { get; set; }
        public int tab_type { get; set; }          // 0 = 패키지, 1 = 성장패키지, 2 = 일일패키지
        public int appear_type { get; set; }        // 0 = 상시판매, 1 = 지정시간 판매
        public int appear_value { get; set; }
        public int buy_type { get; set; }       // 0 = 무제한, 1 = 기간한정
        public int buy_value { get; set; }
        public int day { get; set; }            // day 값은 구매하,구매해당월,구매해당주 값을 1,2,6 의 값을 가지고 있음. (01/03 달라짐)
        public int priority { get; set; }
        public string product_img { get; set; }     // 상품판매페이지 배경이미지
        public string popup_img { get; set; }       // 팝업상점에 나오는 배경이미지
        public DateTime start_time { get; set; }
        public DateTime end_time { get; set; }
        public int iap_id { get; set; }

        /// <summary>
        /// Filled in array order from store_package_contents. An empty array gives an empty list
        /// rather than null.
        /// </summary>
        public List<StorePackageContentData> contentList;

        public static StorePackageData LoadFromPlist(PList plist)
        {
            StorePackageData entry = new StorePackageData();
            entry.name = (string) plist["name"];
            entry.desc = (string) plist["desc"];
            entry.tab_type = (int) plist["tab_type"];
            entry.appear_type = (int) plist["appear_type"];
            entry.appear_value = (int) plist["appear_value"];
            entry.buy_type = (int) plist["buy_type"];
            entry.buy_value = (int) plist["buy_value"];
            entry.day = (int) plist["day"];
            entry.priority = (int) plist["priority"];
            entry.iap_id = (int)plist["iap_id"];
            entry.product_img = (string) plist["product_img"];
            entry.popup_img = (string) plist["popup_img"];
            // Convert.ToDateTime reads the string with the device culture. A null value gives
            // DateTime.MinValue, while an unparseable string throws FormatException and aborts the
            // whole table.
            entry.start_time = Convert.ToDateTime((string) plist["start_time"]);
            entry.end_time = Convert.ToDateTime((string) plist["end_time"]);

            entry.contentList = new List<StorePackageContentData>();
            // The foreach casts each array element to PList, so an element of any other type
            // throws InvalidCastException.
            foreach (PList subPlist in (List<object>) plist["store_package_contents"])
            {
                StorePackageContentData content = DataUtility<StorePackageContentData>.LoadFromPlist(subPlist);
                entry.contentList.Add(content);
            }

            return entry;
        }
    }

    [Serializable]
    public class StorePackageContentData
    {
        public int give_type { get; set; }      // 0 = 이용자 아이템, 1 = 미션
        public int give_value { get; set; }
        public int reward_type { get; set; }    // 0 = 캐릭터, 1 = 주주, 2 = 주문서, 3 = 재료, 4 = 골드, 5 = VIT, 6 = 아다만티움, 7 = UC포인트, 8 = 스킬북, 9 = 강화재료
        public int reward_product { get; set; }
        public int reward_count { get; set; }
        public int mail { get; set; }       // 1 = 메일 발송, 0 = 인첸으로 바로 지급
    }
}
