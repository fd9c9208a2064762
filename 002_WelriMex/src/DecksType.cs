/// <summary>
/// Deck ids sent to the server; the week dungeon deck is DeckType.DUNGEON.
/// </summary>
public enum DecksType
{
    kWeekDungeonDeck = DeckType.DUNGEON,
}
