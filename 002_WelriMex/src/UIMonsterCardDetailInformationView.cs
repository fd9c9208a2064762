/// <summary>
/// The detail screen of one of the player's monster cards: the card view of another player's card, keeping
/// the card it shows.
/// </summary>
public class UIMonsterCardDetailInformationView : UIOtherMonsterCardInformationView
{
    private ClientMonsterCard m_monsterCard;

    public override UIType GetUIType()
    {
        return UIType.kMonsterCardDetail;
    }

    public ClientMonsterCard GetCurrentMonsterCard()
    {
        return m_monsterCard;
    }

    public void SetCurrentMonsterCard(ClientMonsterCard monsterCard)
    {
        m_monsterCard = monsterCard;
        SetMonsterCard(monsterCard);
    }

    /// <summary>
    /// The upgraded card is shown once the grade-up result has played.
    /// </summary>
    public void SetMonsterCardForGradeupAnimation(ClientMonsterCard monsterCard)
    {
        SetCurrentMonsterCard(monsterCard);
    }
}
