/*
 * Renderer event data for a pay line: slot and wheel position, which pay line and how many there
 * are, the slot type and the slot machine.
 */
using WelriMex.Logic;

public class PayLineRendererInfo : RendererInfo
{
	public int slotIndex;

	public int wheelIndex;

	public int payLineIndex;

	public SlotType slotType;

	public SlotMachine slotMachine;

	public int payLineCount;

	/// <summary>
	/// Parameter order differs from field order, with payLineCount before slotType, so positional
	/// callers must follow this signature.
	/// </summary>
	public PayLineRendererInfo(RendererType _rendererType, int _animationNumber, int _slotIndex, int _wheelIndex, int _payLineIndex, int _payLineCount, SlotType _slotType, SlotMachine _slotMachine)
	{
		base.rendererType = _rendererType;
		base.animationNumber = _animationNumber;
		slotIndex = _slotIndex;
		wheelIndex = _wheelIndex;
		payLineIndex = _payLineIndex;
		slotType = _slotType;
		slotMachine = _slotMachine;
		payLineCount = _payLineCount;
	}
}
