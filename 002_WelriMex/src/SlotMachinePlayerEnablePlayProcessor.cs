using PelbeLor.Library;

/// <summary>
/// After the judge: cards may be used and the attack may be started.
/// </summary>
public class SlotMachinePlayerEnablePlayProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    public SlotMachinePlayerEnablePlayProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().EnableAttack(true);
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
