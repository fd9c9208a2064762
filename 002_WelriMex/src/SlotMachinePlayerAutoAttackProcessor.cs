/*
 * Placeholder processor for the slot-machine player's auto-attack state: every method does
 * nothing, and the state can always be interrupted.
 */
using PelbeLor.Library;

public class SlotMachinePlayerAutoAttackProcessor : IStateProcessor
{
    protected SlotMachinePlayer m_parent;
	
    private SlotMachinePlayerAutoAttackProcessor()
	{
	}

    public SlotMachinePlayerAutoAttackProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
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
