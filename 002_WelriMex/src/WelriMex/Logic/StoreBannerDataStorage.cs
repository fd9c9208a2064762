/*
 * Loads store banner entries and indexes them by the integer form of each top-level PList key. The
 * source is the store_banner text asset taken from the banner asset bundle. The constructor
 * ignores its path argument and passes the asset to the base loadTextAsset. Load(PList) builds a
 * fresh dictionary, and each value node goes through StoreBannerData.LoadFromPlist.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Link;

namespace WelriMex.Logic
{
	[Serializable]
	public class StoreBannerDataStorage : LogicDataStorageBase
	{
		private const string m_kPlistFileName = "store_banner";
		private Dictionary<int, StoreBannerData> m_storeBannerDataDict;

		public Dictionary<int, StoreBannerData> StoreBannerDataDict
		{
			get { return m_storeBannerDataDict; }
		}

		public StoreBannerDataStorage(string path)
		{
			TextAsset textAssetFile = PelbeLor.Library.TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<TextAsset>("banner", m_kPlistFileName);
			loadTextAsset(textAssetFile);
		}

		public override void Load(PList plist)
		{
			m_storeBannerDataDict = new Dictionary<int, StoreBannerData>();

			foreach(KeyValuePair<string, object> item in plist)
			{
				// Keys must be decimal integer strings, because int.Parse throws on anything else.
				// Add throws if two keys parse to the same number, for example "7" and "07".
				int key = int.Parse(item.Key);
				m_storeBannerDataDict.Add(key, StoreBannerData.LoadFromPlist((PList)item.Value));
			}
		}

	}

	[Serializable]
	public class StoreBannerData
	{
		public int store_type { get; set; }
		public string store_image { get; set; }
		public int priority { get; set; }
		/// <summary>
		/// Start and end stay raw strings here, unlike the HUD icon and package tables, which parse
		/// theirs into DateTime while loading.
		/// </summary>
		public string start_time { get; set; }
		public string end_time { get; set; }

		public List<int> product_ids;

		public static StoreBannerData LoadFromPlist(PList plist)
		{
			StoreBannerData entry = new StoreBannerData();
			entry.store_type = (int)plist["store_type"];
			entry.store_image = (string)plist["store_image"];
			entry.priority = (int)plist["priority"];
			entry.start_time = (string)plist["start_time"];
			entry.end_time = (string)plist["end_time"];


			// product_id must be an array. Each element is turned to text and parsed again, so
			// 1001 and "1001" both yield 1001, while a non-numeric element throws.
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
