/*
 * Loads the store table from path plus "store" through the base Load<T> call and keeps one
 * StoreData per integer key. Each entry is built by DataUtility<StoreData>.LoadFromPlist, since
 * StoreData has no loader of its own.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
	[Serializable]
	public class StoreDataStorage : LogicDataStorageBase 
	{
		private const string m_kPlistFileName = "store";
		private Dictionary<int, StoreData> m_storeDataDict;

		public Dictionary<int, StoreData> StoreDataDict					{ get { return m_storeDataDict; } }

		public StoreDataStorage(string path)
		{
			this.Load<StoreDataStorage>(path + m_kPlistFileName, true);
		}

		public override void Load(PList plist)
		{
			m_storeDataDict = new Dictionary<int, StoreData>();

			foreach(KeyValuePair<string, object> item in plist)
			{
				// A non-numeric key throws here, and a repeated numeric value throws on Add.
				// Either case ends the load.
				int key = int.Parse(item.Key);
				m_storeDataDict.Add(key, DataUtility<StoreData>.LoadFromPlist((PList)item.Value));
			}
		}
	}

	[Serializable]
    public class StoreData
    {
        public string name { get; set; }
        public int player_level { get; set; }
        public int vip_grade { get; set; }
        public int product_count { get; set; }
        public int product_reset_time { get; set; }
        public int renew { get; set; }
        public int renew_cost_ID { get; set; }
        public int renew_cost_value { get; set; }
        public int store_type { get; set; }
        public string banner { get; set; }
    }
}
