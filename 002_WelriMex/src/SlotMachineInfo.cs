/// <summary>
/// Which slot machine (spin board) a player uses; slotMachineType 1 is the normal machine.
/// </summary>
public class SlotMachineInfo
{
    public int instanceId;
    public int slotMachineId;
    public int slotMachineLevel;
    public int slotMachineType;
}
