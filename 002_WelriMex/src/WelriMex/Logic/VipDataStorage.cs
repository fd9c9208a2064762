/*
 * Reads the "vip" data file into a dictionary of VipData rows. VipData.LoadFromPlist reads the
 * charge threshold and turns the "benefit" table into VipBenefitData keyed by benefit id, each
 * loaded through the generic DataUtility loader. VipData lives in WelriMex.Data, while
 * VipBenefitData is declared outside any namespace.
 */
using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// VIP grades, keyed by grade.
    /// </summary>
    [Serializable]
    public class VipDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "vip";
        private Dictionary<int, VipData> m_vipDataDict;

        public Dictionary<int, VipData> VipDataDict { get { return m_vipDataDict; } }

        public VipDataStorage(string path)
        {
            this.Load<VipDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_vipDataDict = loadRows(plist, VipData.LoadFromPlist);
        }
    }
}

namespace WelriMex.Data
{
    [Serializable]
    public class VipData
    {
        public int charge;      // total charge that reaches this grade
        public Dictionary<int, VipBenefitData> benefitData;     // keyed by benefit id

        /// <summary>
        /// "benefit" maps benefit ids to VipBenefitData keys.
        /// </summary>
        public static VipData LoadFromPlist(PList plist)
        {
            VipData entry = new VipData();
            // This is an unboxing cast, so the charge must be stored as an int or
            // InvalidCastException is thrown.
            entry.charge = (int)plist["charge"];
            entry.benefitData = new Dictionary<int, VipBenefitData>();
            foreach (KeyValuePair<string, object> item in (PList)plist["benefit"])
            {
                // Example: benefit {"4": {...}} stores that entry at benefitData[4]. Keys must be
                // numeric, and "4" beside "04" would throw ArgumentException on the second Add.
                entry.benefitData.Add(int.Parse(item.Key), DataUtility<VipBenefitData>.LoadFromPlist((PList)item.Value));
            }
            return entry;
        }
    }
}

[Serializable]
public class VipBenefitData
{
    public int benefit_type;    // VipBenefitType
    public int benefit_value;
    public string benefit_desc; // string bag key
}
