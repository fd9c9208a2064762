/// <summary>
/// Names the slot-machine animation kinds, numbered 0 to 6 in order.
/// </summary>
public enum SlotMachineAnimationType
{
	None,
	Wheel,
	PayLine,
	Point,
	HighLight,
	ComboIcon,
	Scatter
}
