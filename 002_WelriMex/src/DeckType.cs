/// <summary>
/// Monster card deck ids: the normal decks from 1, and the week dungeon's deck 11.
/// </summary>
public enum DeckType
{
    DUNGEON = 11,
    NORMAL_FIRST = 1,
}
