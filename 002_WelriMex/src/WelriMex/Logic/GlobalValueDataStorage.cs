using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// One row of game-wide values, read from a plist whose keys are the value names.
    /// </summary>
    [Serializable]
    public class GlobalValueDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "global_value";
        private GlobalValueData m_globalValueData;

        public GlobalValueData GlobalValueData { get { return m_globalValueData; } }

        public GlobalValueDataStorage(string path)
        {
            this.Load<GlobalValueDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_globalValueData = DataUtility<GlobalValueData>.LoadFromPlist(plist);

            // blackmarket_add_price: {currency type: [price of the 1st, 2nd … extra slot]}.
            m_globalValueData.blackmarketAddPrice = new Dictionary<int, List<int>>();
            foreach (KeyValuePair<string, object> item in (PList)plist["blackmarket_add_price"])
            {
                m_globalValueData.blackmarketAddPrice.Add(int.Parse(item.Key), ((List<object>)item.Value).Cast<int>().ToList());
            }

            // card_first_level_max: {grade: reward for the first card of that grade at max level}.
            m_globalValueData.cardFirstLevelMax = new Dictionary<int, int>();
            foreach (KeyValuePair<string, object> item in (PList)plist["card_first_level_max"])
            {
                m_globalValueData.cardFirstLevelMax.Add(int.Parse(item.Key), (int)item.Value);
            }
        }
    }
}

[Serializable]
public class GlobalValueData
{
    public int time_offset;                     // server time = UTC + time_offset hours
    public int daily_reset_time;                // server-time hour of the daily reset
    public int energy_recharge_time;            // seconds per stamina point
    public int infinite_energy_recharge_time;
    public int infinite_energy_max;
    public int dayofweek_energy_max;
    public int battleweek_energy_max;
    public int explore_try_count;
    public int explore_try_count_cost;
    public int explore_complete_cost;           // cash per minute left
    public int fp_max;
    public int fp_gift;
    public int friend_max;
    public int friend_reject_cooldown;          // hours
    public int friend_delete_cooldown;          // hours
    public int friend_card_refresh_gold;
    public int card_deck_cost;
    public int card_deck_max;
    public int card_inventory_cost;
    public int card_inventory_slot_base;
    public int card_inventory_slot_increment;
    public int card_first_collect;
    public int chat_message_limit_length;
    public int chat_message_limit_time;         // seconds between two messages
    public int chat_message_repeat_time;        // seconds before the same message may repeat
    public float motion2_combo_cnt;
    public float motion3_combo_cnt;
    public float motion4_combo_cnt;
    public float motion5_combo_cnt;
    public Dictionary<int, List<int>> blackmarketAddPrice;
    public Dictionary<int, int> cardFirstLevelMax;
}
