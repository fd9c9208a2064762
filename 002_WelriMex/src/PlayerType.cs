/// <summary>
/// The kinds of side a player can be in a battle.
/// </summary>
public enum PlayerType
{
    kSlotMachine,
    kDummy,
    kBoss,
}
