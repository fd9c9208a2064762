/// <summary>
/// Names the slot-machine audio clips numbered 0 to 13; Count is 14, the number of clips.
/// </summary>
public enum SlotMachineAudioClipType
{
	BGM_Start = 0,
	SFX_Start,
	bt_tabMenu,
	comboEffect1,
	comboEffect2,
	comboEffect3,
	comboEffect4,
	comboEffect5,
	comboEffect6,
	comboEffect7,
	comboEffect8,
	lowCombo,
	feverSet,
	allSpin,
	Count
}
