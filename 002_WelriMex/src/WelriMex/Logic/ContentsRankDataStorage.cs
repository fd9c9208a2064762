using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Ranking rewards, keyed by ranking contents type.
    /// </summary>
    [Serializable]
    public class ContentsRankDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "contents_rank";
        private Dictionary<int, ContentsRankData> m_contentsRankDataDict;

        public Dictionary<int, ContentsRankData> ContentsRankDataDict { get { return m_contentsRankDataDict; } }

        public ContentsRankDataStorage(string path)
        {
            this.Load<ContentsRankDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_contentsRankDataDict = loadRows(plist, ContentsRankData.LoadFromPlist);
        }
    }
}

[Serializable]
public class ContentsRankData
{
    /// <summary>
    /// Key 1: tiers by rank, key 2: tiers by top percentage; each tier is (threshold, PackageTableData id).
    /// </summary>
    public Dictionary<int, List<Tuple<int, int>>> rankReward;

    /// <summary>
    /// "rank_reward" maps 1 and 2 to arrays of {threshold, package}.
    /// </summary>
    public static ContentsRankData LoadFromPlist(PList plist)
    {
        ContentsRankData entry = new ContentsRankData();
        entry.rankReward = new Dictionary<int, List<Tuple<int, int>>>();
        foreach (KeyValuePair<string, object> item in (PList)plist["rank_reward"])
        {
            List<Tuple<int, int>> tiers = new List<Tuple<int, int>>();
            foreach (PList tier in (List<object>)item.Value)
            {
                tiers.Add(new Tuple<int, int>((int)tier["threshold"], (int)tier["package"]));
            }
            entry.rankReward.Add(int.Parse(item.Key), tiers);
        }
        return entry;
    }
}
