/// <summary>
/// Builds the slot machine a SlotMachineInfo names; every type is played on the normal machine.
/// </summary>
public class SlotMachineFactory
{
    public static SlotMachine CreateSlotMachine(SlotMachineInfo info)
    {
        return new SlotMachineNormal(info);
    }
}
