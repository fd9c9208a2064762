using WelriMex.Logic;

/// <summary>
/// One winning line of a spin: the slot index taken on each wheel from the first wheel on, and the
/// number of wheels it covers.
/// </summary>
public class PayLineInfo
{
    public SlotType slotType;
    public int[] comboArray;
    public int comboValue;

    public PayLineInfo(SlotType type, int[] combo)
    {
        slotType = type;
        comboArray = combo;
        comboValue = combo.Length;
    }
}
