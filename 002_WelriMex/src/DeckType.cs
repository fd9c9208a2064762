/// <summary>
/// Monster card deck ids: the week dungeon's deck, then the normal decks from 1.
/// </summary>
public enum DeckType
{
    DUNGEON = 0,
    NORMAL_FIRST = 1,
}
