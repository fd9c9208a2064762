/*
 * Reads the "slotmachine_story" data file into a dictionary of SlotMachineStoryData rows.
 * SlotMachineStoryData.LoadFromPlist treats every top-level key of a row as a turn index and
 * builds one SlotMachineStoryTurnData per turn. Each turn's wheel list is filled entry by entry
 * through the generic DataUtility loader and follows the array's order, so list index n is wheel
 * n.
 */
using System;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
    /// <summary>
    /// Fixed slot machine results for tutorial spins, keyed by story id.
    /// </summary>
    [Serializable]
    public class SlotMachineStoryDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "slotmachine_story";
        private Dictionary<int, SlotMachineStoryData> m_slotMachineStoryDataDict;

        public Dictionary<int, SlotMachineStoryData> SlotMachineStoryDataDict { get { return m_slotMachineStoryDataDict; } }

        public SlotMachineStoryDataStorage(string path)
        {
            this.Load<SlotMachineStoryDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_slotMachineStoryDataDict = loadRows(plist, SlotMachineStoryData.LoadFromPlist);
        }
    }
}

[Serializable]
public class SlotMachineStoryData
{
    public Dictionary<int, SlotMachineStoryTurnData> storyDic;     // keyed by slot turn index

    /// <summary>
    /// Each turn index maps to an array with one {slot_select} per wheel.
    /// </summary>
    public static SlotMachineStoryData LoadFromPlist(PList plist)
    {
        SlotMachineStoryData entry = new SlotMachineStoryData();
        entry.storyDic = new Dictionary<int, SlotMachineStoryTurnData>();
        // Every entry of the row is taken as a turn. A non-numeric key throws FormatException at
        // int.Parse, and two keys that parse to the same number, such as "1" and "01", throw
        // ArgumentException at Add.
        foreach (KeyValuePair<string, object> item in plist)
        {
            SlotMachineStoryTurnData turn = new SlotMachineStoryTurnData();
            turn.wheelList = new List<SlotMachineStoryWheelData>();
            // Example: {"0": [{slot_select: 3}, {slot_select: 1}]} gives storyDic[0] with two
            // wheels, wheel 0 holding 3 and wheel 1 holding 1.
            foreach (PList wheel in (List<object>)item.Value)
            {
                turn.wheelList.Add(DataUtility<SlotMachineStoryWheelData>.LoadFromPlist(wheel));
            }
            entry.storyDic.Add(int.Parse(item.Key), turn);
        }
        return entry;
    }
}

[Serializable]
public class SlotMachineStoryTurnData
{
    public List<SlotMachineStoryWheelData> wheelList;
}

[Serializable]
public class SlotMachineStoryWheelData
{
    public int slot_select;     // the wheel's event slot, from 1
}
