/*
 * Holds the boss attack state for five seconds at normal time scale, then forces the player's
 * creatures back to idle and ends the turn by switching to kTurnFinish.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

public class SlotMachinePlayerBossAttackProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;
    private Player m_enemy;
    private UpdateTimer m_timer;

    private SlotMachinePlayerBossAttackProcessor()
    {
    }

    public SlotMachinePlayerBossAttackProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
        m_timer = new UpdateTimer();
    }

    public void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().TimeScale = 1.0f;

        // The timer is created once in the constructor and restarted on every entry to this state.
        m_timer.Start(5.0f, onFinishTime);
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

    private void onFinishTime()
    {
        m_parent.GetCreatureGroup().ChangeState(CreatureState.kIdle, true);

        m_parent.ChangeState(PlayerState.kTurnFinish, false);
    }

    public void Pause(float time)
    {

    }

}
