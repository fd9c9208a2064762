using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// A spin board of 5 wheels by 4 slots: holds the last spin result and the pay lines read from it.
/// A pay line starts on the first wheel and steps to the same or a neighbouring slot on each next
/// wheel while the symbol (or a wild) repeats; only the longest lines of at least 3 wheels pay.
/// </summary>
public abstract class SlotMachine
{
    public const int kWheelCount = 5;
    public const int kSlotCount = 4;
    private const int kMinComboCount = 3;

    protected SlotMachineSpinResult m_result;
    protected SlotMachineRenderer m_renderer;
    protected List<PayLineInfo> m_payLineList = new List<PayLineInfo>();

    protected SlotMachine(SlotMachineInfo info)
    {
        m_renderer = new GameObject("SlotMachine").AddComponent<SlotMachineRenderer>();
        m_renderer.Initialize();
    }

    public abstract void Spin();

    public SlotMachineSpinResult GetResult()
    {
        return m_result;
    }

    public SlotMachineRenderer GetSlotMachineRenderer()
    {
        return m_renderer;
    }

    public List<PayLineInfo> GetPayLineList()
    {
        return m_payLineList;
    }

    /// <summary>
    /// Shows the result on the wheels and reads its pay lines again.
    /// </summary>
    public void ChangeResult(SlotMachineSpinResult result)
    {
        m_result = result;
        m_renderer.DrawResult(result);

        m_payLineList = new List<PayLineInfo>();
        for (SlotType type = SlotType.kHammer; type <= SlotType.kWand; ++type)
        {
            for (int slotIndex = 0; slotIndex < kSlotCount; ++slotIndex)
            {
                if (isMatch(0, slotIndex, type))
                {
                    findPayLines(type, new List<int> { slotIndex });
                }
            }
        }
    }

    /// <summary>
    /// A line of wilds pays for every symbol; only its first symbol's line is kept.
    /// </summary>
    public void RemoveDuplicatePayLine()
    {
        List<PayLineInfo> lines = new List<PayLineInfo>();
        foreach (PayLineInfo line in m_payLineList)
        {
            if (!lines.Exists(l => string.Join(",", l.comboArray) == string.Join(",", line.comboArray)))
            {
                lines.Add(line);
            }
        }

        m_payLineList = lines;
    }

    private void findPayLines(SlotType type, List<int> combo)
    {
        int wheelIndex = combo.Count;
        bool extended = false;

        if (wheelIndex < kWheelCount)
        {
            int last = combo[combo.Count - 1];
            for (int slotIndex = Mathf.Max(0, last - 1); slotIndex <= Mathf.Min(kSlotCount - 1, last + 1); ++slotIndex)
            {
                if (isMatch(wheelIndex, slotIndex, type))
                {
                    extended = true;
                    findPayLines(type, new List<int>(combo) { slotIndex });
                }
            }
        }

        if (!extended && combo.Count >= kMinComboCount)
        {
            m_payLineList.Add(new PayLineInfo(type, combo.ToArray()));
        }
    }

    private bool isMatch(int wheelIndex, int slotIndex, SlotType type)
    {
        SlotType slot = m_result.wheels[wheelIndex].slots[slotIndex];
        return slot == type || slot == SlotType.kWild;
    }
}
