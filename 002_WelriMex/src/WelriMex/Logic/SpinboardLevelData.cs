/*
 * Builds one spinboard level record from a PList node. Text fields are copied directly, and the
 * numbered skill and material keys are folded into lists. Every key is read with a direct cast, so
 * a missing key or a value of another type throws instead of taking a default.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using WelriMex.Data;
using PelbeLor.Library;
using WelriMex.Link;

namespace WelriMex.Logic
{
    [Serializable]
    public class SpinboardLevelData
    {
        public string name;
        public string desc;
        public string icon;
        public string resource_top;
        public string resource_bg;
        /// <summary>
        /// Always holds four entries after loading, in key order, so skill1_id becomes element 0
        /// and skill4_id becomes element 3.
        /// </summary>
        public List<int> skillList;
        public int cost_type;            // 0 = 골드, 1 = 아다만티움
        public int cost;
        /// <summary>
        /// Each tuple pairs a material id (Item1) with its count (Item2). Exactly three pairs are
        /// added, and materialN becomes element N-1 whatever its values are.
        /// </summary>
        public List<Tuple<int, int>> materialList;

        public static SpinboardLevelData LoadFromPlist(PList plist)
        {
            SpinboardLevelData remap = new SpinboardLevelData();

            remap.name = (string)plist["name"];
            remap.desc = (string)plist["desc"];
            remap.icon = (string)plist["icon"];
            remap.resource_top = (string) plist["resource_top"];
            remap.resource_bg = (string) plist["resource_bg"];
            remap.skillList = new List<int>();
            remap.skillList.Add((int)plist["skill1_id"]);
            remap.skillList.Add((int) plist["skill2_id"]);
            remap.skillList.Add((int) plist["skill3_id"]);
            remap.skillList.Add((int) plist["skill4_id"]);
            remap.cost_type = (int)plist["cost_type"];
            remap.cost = (int)plist["cost"];
            remap.materialList = new List<Tuple<int, int>>();
            remap.materialList.Add(new Tuple<int, int>((int)plist["material1"],(int) plist["material1_count"]));
            remap.materialList.Add(new Tuple<int, int>((int)plist["material2"], (int)plist["material2_count"]));
            remap.materialList.Add(new Tuple<int, int>((int)plist["material3"], (int)plist["material3_count"]));

            return remap;
        }
    }
}
