using PelbeLor.Library;

/// <summary>
/// Waits for the spin input (the spin button changes the user to kSpin); auto play spins at once.
/// </summary>
public class SlotMachinePlayerEnableSpinProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    public SlotMachinePlayerEnableSpinProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        if (TMonoSingleton<DungeonManager>.Instance.AutoPlay)
        {
            m_parent.ChangeState(PlayerState.kSpin, false);
        }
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
