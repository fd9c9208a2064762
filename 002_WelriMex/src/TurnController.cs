using System.Collections.Generic;

/// <summary>
/// Gives the turn to each side in TurnOrder, one after another. NextTurnSkip makes the next change
/// pass over one side, so the side that has the turn plays again (one more spin).
/// </summary>
public class TurnController
{
    private List<ITurnBase> m_turnBases = new List<ITurnBase>();
    private int m_currentIndex = -1;
    private bool m_isNextTurnSkip;

    public void SetTurnBases(List<ITurnBase> turnBases)
    {
        m_turnBases = new List<ITurnBase>(turnBases);
        m_turnBases.Sort((x, y) => x.TurnOrder().CompareTo(y.TurnOrder()));
        m_currentIndex = -1;
    }

    public ITurnBase GetCurrentTurn()
    {
        return m_currentIndex < 0 ? null : m_turnBases[m_currentIndex];
    }

    public void NextTurnSkip()
    {
        m_isNextTurnSkip = true;
    }

    public void NextTurn()
    {
        m_currentIndex = (m_currentIndex + 1) % m_turnBases.Count;
        if (m_isNextTurnSkip)
        {
            m_isNextTurnSkip = false;
            m_currentIndex = (m_currentIndex + 1) % m_turnBases.Count;
            DungeonManager.Instance.IsTurnSkip = false;
            DungeonManager.Instance.IsOneMoreSpin = false;
        }

        m_turnBases[m_currentIndex].OnTurn();
    }
}
