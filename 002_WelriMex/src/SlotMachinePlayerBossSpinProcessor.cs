/*
 * Starts the boss-round spin: resets the dungeon time scale to 1, spins the player's slot machine
 * and moves its creatures to idle.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

public class SlotMachinePlayerBossSpinProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    private SlotMachinePlayerBossSpinProcessor()
    {
    }

    public SlotMachinePlayerBossSpinProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().TimeScale = 1.0f;
        m_parent.SlotMachine.Spin();

        // Unforced, unlike the forced idle change made when the boss attack state ends.
        m_parent.GetCreatureGroup().ChangeState(CreatureState.kIdle, false);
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
