/*
 * Builds and holds the slot renderers of one slot machine wheel. Initialize must run first: it
 * finds or creates one child per slot index and initializes its SlotRenderer. After that, GetSlot
 * and SetSlots index into that list.
 */
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// One wheel of the slot machine view: its slot renderers from top (index 0) to bottom.
/// </summary>
public class WheelRenderer : MonoBehaviour
{
    private List<SlotRenderer> m_slots;

    public void Initialize()
    {
        m_slots = new List<SlotRenderer>();
        for (int slotIndex = 0; slotIndex < SlotMachine.kSlotCount; ++slotIndex)
        {
            string name = string.Format("Slot ({0})", slotIndex);
            // With kSlotCount of 3 it looks for children "Slot (0)", "Slot (1)" and "Slot (2)",
            // and creates any that are missing under this wheel.
            Transform child = transform.FindChild(name);
            if (child == null)
            {
                child = new GameObject(name).transform;
                child.SetParent(transform);
            }
            SlotRenderer slot = child.GetComponent<SlotRenderer>() ?? child.gameObject.AddComponent<SlotRenderer>();
            slot.Initialize(slotIndex);
            m_slots.Add(slot);
        }
    }

    public SlotRenderer GetSlot(int index)
    {
        return m_slots[index];
    }

    public void SetSlots(List<SlotType> slots)
    {
        // The loop runs over m_slots, so slots needs at least that many entries. Extra entries are
        // ignored, and too few throw ArgumentOutOfRangeException.
        for (int i = 0; i < m_slots.Count; ++i)
        {
            m_slots[i].SetSlotType(slots[i]);
        }
    }
}
