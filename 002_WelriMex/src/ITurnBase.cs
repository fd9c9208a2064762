/// <summary>
/// One side taking turns in a dungeon; the turn controller orders sides by TurnOrder and polls
/// IsTurnFinish.
/// </summary>
public interface ITurnBase
{
    int TurnOrder();
    void OnTurn();
    bool IsTurnFinish();
}
