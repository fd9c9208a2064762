/*
 * Reads the store_hud_promo text asset from the banner bundle and maps each integer key to a HUD
 * event icon entry with a display window and a product list. It has the same shape as the banner
 * storage. Here, though, start and end times are parsed into DateTime at load time, so a malformed
 * time string fails the whole load rather than surfacing later.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;
using PelbeLor.Library;
using UnityEngine;

namespace WelriMex.Logic
{
	[Serializable]
	public class StoreHudEventIconDataStorage : LogicDataStorageBase
	{
		private const string m_kPlistFileName = "store_hud_promo";
		private Dictionary<int, StoreHudEventIconData> m_storeHudEventIconDataDict;

		public Dictionary<int, StoreHudEventIconData> StoreHudEventIconDataDict
		{
			get { return m_storeHudEventIconDataDict; }
		}

		public StoreHudEventIconDataStorage(string path)
		{
			TextAsset textAssetFile = PelbeLor.Library.TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<TextAsset>("banner", m_kPlistFileName);
			loadTextAsset(textAssetFile);
		}

		public override void Load(PList plist)
		{
			m_storeHudEventIconDataDict = new Dictionary<int, StoreHudEventIconData>();

			foreach(KeyValuePair<string, object> item in plist)
			{
				int key = int.Parse(item.Key);
				m_storeHudEventIconDataDict.Add(key, StoreHudEventIconData.LoadFromPlist((PList)item.Value));
			}
		}
	}

	[Serializable]
	public class StoreHudEventIconData
	{
		public int store_type { get; set; }
		public string hud_icon { get; set; }
		public string name { get; set; }
		public int ratio { get; set; }

		public int priority { get; set; }
		public DateTime start_time { get; set; }
		public DateTime end_time { get; set; }

		public List<int> product_ids;

		public static StoreHudEventIconData LoadFromPlist(PList plist)
		{
			StoreHudEventIconData entry = new StoreHudEventIconData();
			entry.store_type = (int)plist["store_type"];
			entry.hud_icon = (string)plist["hud_icon"];
			entry.name = (string)plist["name"];
			entry.ratio = (int)plist["ratio"];

			entry.priority = (int)plist["priority"];
			// Convert.ToDateTime uses the current thread culture, so a string like "03/04" may
			// read as March 4 or April 3 depending on device settings. A null value yields
			// DateTime.MinValue.
			entry.start_time = Convert.ToDateTime((string)plist["start_time"]);
			entry.end_time = Convert.ToDateTime((string)plist["end_time"]);

            // Each product id is parsed from its text form, so the array may hold ints or numeric
            // strings.
            List<object> productIdList = (List<object>)plist["product_id"];
			entry.product_ids = new List<int>();
			foreach (object productId in productIdList)
			{
				entry.product_ids.Add(int.Parse(productId.ToString()));
			}

			return entry;
		}
	}
}
