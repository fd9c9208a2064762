using System;
using PelbeLor.Library;

/// <summary>
/// Story dungeon victory: win animations play at once, and the result UI opens once the clear
/// request has come back. The other modes send their own clear request.
/// </summary>
public class SlotMachinePlayerVictoryProcessor : IStateProcessor
{
    protected SlotMachinePlayer m_parent;

    public SlotMachinePlayerVictoryProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
        {
            creature.GetRenderer().Play(CreatureAnimationType.kWin, true);
        }

        requestResult(TMonoSingleton<DungeonManager>.Instance.ResultUIOpen);
    }

    protected virtual void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestDungeonResultData(true, done);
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
