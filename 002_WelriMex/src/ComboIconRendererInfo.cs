/*
 * Holds what a renderer needs to show a combo icon: the monster card, its slot and wheel position,
 * the slot type and the slot machine, plus the inherited renderer type and animation number.
 */
using WelriMex.Logic;

public class ComboIconRendererInfo : RendererInfo
{
	public ClientMonsterCard monsterCard;

	public int slotIndex;

	public int wheelIndex;

	public SlotType slotType;

	public SlotMachine slotMachine;

	public ComboIconRendererInfo(RendererType _rendererType, ClientMonsterCard _monsterCard, int _animationNumber, int _slotIndex, int _wheelIndex, SlotType _slotType, SlotMachine _slotMachine)
	{
		base.rendererType = _rendererType;
		monsterCard = _monsterCard;
		base.animationNumber = _animationNumber;
		wheelIndex = _wheelIndex;
		slotIndex = _slotIndex;
		slotType = _slotType;
		slotMachine = _slotMachine;
	}
}
