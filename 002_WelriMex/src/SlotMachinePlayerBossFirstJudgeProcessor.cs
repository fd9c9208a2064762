/*
 * Passes straight through: entering the boss first-judge state immediately switches the player to
 * kBossAttack, and the other methods do nothing.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

public class SlotMachinePlayerBossFirstJudgeProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    private SlotMachinePlayerBossFirstJudgeProcessor()
    {
    }

    public SlotMachinePlayerBossFirstJudgeProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        m_parent.ChangeState(PlayerState.kBossAttack, false);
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
