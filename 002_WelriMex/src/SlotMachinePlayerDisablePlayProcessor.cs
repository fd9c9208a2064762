/*
 * State processor whose only effect is to turn attack off in the current dungeon when the state
 * begins; update, end and pause do nothing.
 */
using PelbeLor.Library;

/// <summary>
/// While a card skill plays: no attack input.
/// </summary>
public class SlotMachinePlayerDisablePlayProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    public SlotMachinePlayerDisablePlayProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().EnableAttack(false);
    }

    public void Update(float dt)
    {
    }

    public void End()
    {
    }

    public bool IsInterruptable()
    {
        // Another state may replace this one at any time.
        return true;
    }

    public void Pause(float time)
    {
    }
}
