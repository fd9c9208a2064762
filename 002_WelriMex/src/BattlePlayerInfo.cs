/*
 * Holds the data a Player is built from: id, name, level, the character's and cards' creature
 * data, and two slot-machine configurations.
 */
using System;
using System.Collections.Generic;

public class BattlePlayerInfo
{
    public UInt64 instanceId;
    public string name;
	public int level;
	public CreatureInfo characterInfo;
	public List<CreatureInfo> creatureInfos;
    public SlotMachineInfo slotmachineInfo;
    public SlotMachineInfo feverSlotmachineInfo;

    public BattlePlayerInfo()
    {
    }
}
