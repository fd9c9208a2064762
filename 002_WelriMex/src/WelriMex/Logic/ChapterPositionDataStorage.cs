/*
 * Loads the chapter_position table into one entry per chapter background. Each entry maps every
 * stage number in its row to a Vector2 built from that stage's x and y.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Stage icon positions on each chapter map, keyed by chapter background id.
    /// </summary>
    [Serializable]
    public class ChapterPositionDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "chapter_position";
        private Dictionary<int, ChapterPositionData> m_chapterPositionDataDict;

        public Dictionary<int, ChapterPositionData> ChapterPositionDataDict { get { return m_chapterPositionDataDict; } }

        public ChapterPositionDataStorage(string path)
        {
            this.Load<ChapterPositionDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_chapterPositionDataDict = loadRows(plist, ChapterPositionData.LoadFromPlist);
        }
    }
}

[Serializable]
public class ChapterPositionData
{
    public Dictionary<int, Vector2> stagePositionDataDic;  // keyed by stage number, from 1

    /// <summary>
    /// Each stage number maps to {x, y}.
    /// </summary>
    public static ChapterPositionData LoadFromPlist(PList plist)
    {
        ChapterPositionData entry = new ChapterPositionData();
        entry.stagePositionDataDic = new Dictionary<int, Vector2>();
        // Every top-level key of a row is read as a stage number, so a non-numeric key makes
        // int.Parse throw.
        foreach (KeyValuePair<string, object> item in plist)
        {
            PList position = (PList)item.Value;
            // Convert.ToSingle accepts integers and doubles alike, where a direct cast would need
            // an exact boxed float. For example, x 120 and y 45.5 give Vector2(120, 45.5).
            entry.stagePositionDataDic.Add(int.Parse(item.Key), new Vector2(Convert.ToSingle(position["x"]), Convert.ToSingle(position["y"])));
        }
        return entry;
    }
}
