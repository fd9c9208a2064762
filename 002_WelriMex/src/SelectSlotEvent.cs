/// <summary>
/// Callback type that takes a slot index and a ClientMonsterCard and returns nothing.
/// </summary>
public delegate void SelectSlotEvent(int index, ClientMonsterCard monsterCard);
