using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One monster card in a list or deck: portrait, level, grade and leader mark, with a selection
/// border, a grey look and a description label; a tap reports (index, card) to the select event.
/// </summary>
public class UIMonsterCardSlot : MonoBehaviour
{
    [SerializeField] private Image m_imagePortrait;
    [SerializeField] private Text m_textLevel;
    [SerializeField] private Text m_textGrade;
    [SerializeField] private GameObject m_objectCard;
    [SerializeField] private GameObject m_objectLeader;
    [SerializeField] private GameObject m_objectEnableBorder;
    [SerializeField] private GameObject m_objectDescription;
    [SerializeField] private Text m_textDescription;

    private ClientMonsterCard m_monsterCard;
    private int m_index;
    private SelectSlotEvent m_selectSlotEvent;

    /// <summary>
    /// A null card leaves the slot empty.
    /// </summary>
    public void SetMonsterCard(ClientMonsterCard monsterCard, bool isLeader = false)
    {
        m_monsterCard = monsterCard;
        m_objectCard.SetActive(null != monsterCard);
        m_objectLeader.SetActive(isLeader && null != monsterCard);
        if (null == monsterCard)
        {
            return;
        }

        m_imagePortrait.sprite = CommonDCUILogic.GetMonsterCardPortrait(monsterCard.Data.portrait, monsterCard.Data.portraitassetname);
        SetLevel(monsterCard.Level);
        m_textGrade.text = monsterCard.Grade.ToString();
    }

    public ClientMonsterCard GetCurrentMonsterCard()
    {
        return m_monsterCard;
    }

    public void SetLevel(int level)
    {
        m_textLevel.text = string.Format("Lv.{0}", level);
    }

    /// <summary>
    /// SlotEvent.kNone: the slot answers no tap.
    /// </summary>
    public void SetSelectSlotEvent(SlotEvent slotEvent)
    {
        m_selectSlotEvent = null;
    }

    public void SetSelectSlotEvent(int index, SelectSlotEvent selectSlotEvent)
    {
        m_index = index;
        m_selectSlotEvent = selectSlotEvent;
    }

    public void OnSelectSlot()
    {
        if (null != m_selectSlotEvent)
        {
            m_selectSlotEvent(m_index, m_monsterCard);
        }
    }

    public void DisplayEnableBorder(bool display)
    {
        m_objectEnableBorder.SetActive(display);
    }

    public void DisplayDescriptionObject(bool display = true)
    {
        m_objectDescription.SetActive(display);
    }

    public void SetDescription(string description, Color color)
    {
        m_textDescription.text = description;
        m_textDescription.color = color;
    }

    public void SetGrayScale(bool grayScale = true)
    {
        m_imagePortrait.color = grayScale ? Color.gray : Color.white;
    }
}
