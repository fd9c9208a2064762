using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The detail screen of one of the player's monster cards: name, level and stats.
/// </summary>
public class UIMonsterCardDetailInformationView : UIBase
{
    [SerializeField] private UIMonsterCardSlot m_slot;
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textAttack;
    [SerializeField] private Text m_textDefence;
    [SerializeField] private Text m_textHealth;

    private ClientMonsterCard m_monsterCard;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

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
        m_slot.SetMonsterCard(monsterCard);
        m_slot.SetSelectSlotEvent(0, null);
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(monsterCard.Data.name);
        m_textAttack.text = ((int)monsterCard.Attack).ToString();
        m_textDefence.text = ((int)monsterCard.Defence).ToString();
        m_textHealth.text = ((int)monsterCard.Health).ToString();
    }

    /// <summary>
    /// The upgraded card is shown once the grade-up result has played.
    /// </summary>
    public void SetMonsterCardForGradeupAnimation(ClientMonsterCard monsterCard)
    {
        SetCurrentMonsterCard(monsterCard);
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
