/*
 * Loads trade offers from path plus trade and exposes them two ways: a dictionary by integer id,
 * and a list pairing each offer with its show_chance weight. Load writes the parsed key into each
 * record's id, so every record knows its own key. The weight list follows the PList enumeration
 * order.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    public class TradeDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "trade";
        private Dictionary<int, TradeData> m_tradeDataDict;
        /// <summary>
        /// Item1 is the offer's show_chance and Item2 is the same TradeData instance held in the
        /// dictionary, so changes made through either view are shared.
        /// </summary>
        private List<Tuple<int, TradeData>> m_tradeDataProbs;
        
        public Dictionary<int, TradeData> TradeDataDict { get { return m_tradeDataDict; } }
        public List<Tuple<int, TradeData>> TradeDataProbs { get { return m_tradeDataProbs; } }

        public TradeDataStorage(string path)
        {
            // Calls a base Load overload that takes a file path, rather than the Load<T> call with
            // a flag used by the other stores here.
            Load(path + m_kPlistFileName);
        }

        public override void Load(PList plist)
        {
            m_tradeDataDict = new Dictionary<int, TradeData>();
            m_tradeDataProbs = new List<Tuple<int, TradeData>>();

            foreach(KeyValuePair<string, object> item in plist)
            {
                int key = int.Parse(item.Key);
                TradeData data = DataUtility<TradeData>.LoadFromPlist((PList)item.Value);
                // id is set after DataUtility builds the record, overriding any id the data node
                // carries. This keeps id equal to the dictionary key.
                data.id = key;
                m_tradeDataDict.Add(key, data);
                m_tradeDataProbs.Add(new Tuple<int,TradeData>(data.show_chance, data));
            }
        }
    }

    public class TradeData
    {
        public int id { get; set; }
        public int group { get; set; }          // 사용안함
        public int player_level { get; set; }        // 만족해야 하는 레벨
        public int type { get; set; }                // 사용안함
        public int export { get; set; }              // 사용안함
        public int export_item_id { get; set; }      // 사용안함
        public int export_count { get; set; }        // 사용안함
        public int import { get; set; }              // 사용안함
        public int import_item_id { get; set; }      // 사용안함
        public int import_count { get; set; }        // 사용안함
        public int show_chance { get; set; }         // 등장확률
        public int timelimit { get; set; }           // 등장시간제한
    }
}
