/*
 * Draws a card's slot, name, attack, defence and health into a closable screen. SetMonsterCard is
 * the only drawing step, so whoever opens the view must call it, because this class draws nothing
 * on Display.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Shows a monster card: name, level and stats (another player's, or the base of the player's own detail screen).
/// </summary>
public class UIOtherMonsterCardInformationView : UIBase
{
    [SerializeField] private UIMonsterCardSlot m_slot;
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textAttack;
    [SerializeField] private Text m_textDefence;
    [SerializeField] private Text m_textHealth;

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
        return UIType.kOtherMonsterCardInformation;
    }

    public void SetMonsterCard(ClientMonsterCard monsterCard)
    {
        m_slot.SetMonsterCard(monsterCard);
        // Index 0 with a null handler leaves the slot without a tap action.
        m_slot.SetSelectSlotEvent(0, null);
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(monsterCard.Data.name);
        // Each stat is cast to int, which drops any fraction, so 12.8 attack shows as 12.
        m_textAttack.text = ((int)monsterCard.Attack).ToString();
        m_textDefence.text = ((int)monsterCard.Defence).ToString();
        m_textHealth.text = ((int)monsterCard.Health).ToString();
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
