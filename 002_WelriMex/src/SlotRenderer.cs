using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// One slot of a wheel: its symbol, the event highlight and the win animation (a SlotAnimation on
/// the same object, when it has one).
/// </summary>
public class SlotRenderer : MonoBehaviour
{
    private int m_slotIndex;
    private SlotType m_slotType;
    private bool m_isFixOrLock;
    private bool m_isEventOn;

    public void Initialize(int slotIndex)
    {
        m_slotIndex = slotIndex;
    }

    public int GetSlotIndex()
    {
        return m_slotIndex;
    }

    public void SetSlotType(SlotType type)
    {
        m_slotType = type;
    }

    public bool GetIsFixOrLock()
    {
        return m_isFixOrLock;
    }

    public void PlaySlotAnimation()
    {
        m_isEventOn = true;
    }

    public void EventSlotOff()
    {
        m_isEventOn = false;
    }

    public void PlaySlotWinAnimation()
    {
        SlotAnimation animation = GetComponent<SlotAnimation>();
        if (animation != null)
        {
            animation.Play();
        }
    }

    public void StopSlotWinAnimation()
    {
        SlotAnimation animation = GetComponent<SlotAnimation>();
        if (animation != null)
        {
            animation.Stop();
        }
    }
}
