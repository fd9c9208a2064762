using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Spins the machine, then stops the wheels one by one while the event chases a symbol: each wheel
/// highlights a slot next to the last one, and the chase fails on a slot without the event symbol
/// (or a wild). The spin ends at a failed or finished chase; a chase that also hits the symbol on
/// the last wheel (lucky slot) is judged as fever.
/// </summary>
public class SlotMachinePlayerSpinProcessor : IStateProcessor
{
    private const float kWheelStopTime = 0.3f;

    private SlotMachinePlayer m_parent;
    private bool m_isStopped;

    public SlotMachinePlayerSpinProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        m_isStopped = false;
        m_parent.SlotMachine.Spin();

        List<SlotType> eventTypes = new List<SlotType>();
        for (SlotType type = SlotType.kHammer; type <= SlotType.kWand; ++type)
        {
            if (m_parent.CheckDisable(type))
            {
                eventTypes.Add(type);
            }
        }
        m_parent.SetCurrentEventSlotType(eventTypes.Count > 0 ? eventTypes[RandomUtility.GenerateRange(0, eventTypes.Count)] : SlotType.kHammer);
        m_parent.SetSpinStopAction(spinStop);

        new UpdateTimer().Start(kWheelStopTime, () => stopWheel(0));
    }

    private void stopWheel(int wheelIndex)
    {
        if (m_isStopped || TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() == null)
        {
            return;
        }

        m_parent.SetCurrentWheelIndex(wheelIndex);
        m_parent.MakeSlotIndex(wheelIndex == 0);
        if (m_parent.IsEventPlaying == false)
        {
            m_parent.ForceStopSpin();
            return;
        }

        m_parent.DisplaySlotEvent();
        m_parent.DrawBoarder();
        m_parent.DrawLine(wheelIndex == SlotMachine.kWheelCount - 1);

        SlotType slot = m_parent.SlotMachine.GetResult().wheels[wheelIndex].slots[m_parent.GetCurrentSlotIndex()];
        if (slot != m_parent.GetCurrentEventSlotType() && slot != SlotType.kWild)
        {
            m_parent.EventComboFailed();
        }
        else if (wheelIndex == SlotMachine.kWheelCount - 1)
        {
            m_parent.IsPerfect = m_parent.CheckLuckySlot();
            m_parent.SpinStop();
        }
        else
        {
            new UpdateTimer().Start(kWheelStopTime, () => stopWheel(wheelIndex + 1));
        }
    }

    private void spinStop()
    {
        if (m_isStopped)
        {
            return;
        }
        m_isStopped = true;
        m_parent.ChangeState(m_parent.IsPerfect ? PlayerState.kFeverJudge : PlayerState.kFirstJudge, false);
    }

    public void Update(float dt)
    {
    }

    public void End()
    {
    }

    public bool IsInterruptable()
    {
        return true;
    }

    public void Pause(float time)
    {
    }
}
