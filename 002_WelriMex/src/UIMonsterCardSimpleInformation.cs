/*
 * Shows one monster card's name, attack, defence and health, and its leader, passive and active
 * skill icons, writing each text into a label and its shadow. SetMonsterCard fills these from a
 * card, or zeroes them when given null, and keeps the card in a deck field or an inventory field
 * depending on the index. ShowArrow compares a deck card with a selected card stat by stat and
 * shows or hides an arrow sprite on each stat. SetSkillDescriptionMonsterCard maps an index to one
 * of the three skill icons and opens the skill description tooltip beside it.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 몬스터 카드 간단한 정보 View
/// </summary>
public class UIMonsterCardSimpleInformation : MonoBehaviour
{
    /// <summary>
    /// 몬스터 카드 슬롯 UI
    /// </summary>
    [SerializeField]
    private UIMonsterCardSlot m_slot;

    /// <summary>
    /// 이름
    /// </summary>
    [SerializeField]
    private Text m_textName;
    [SerializeField]
    private Text m_textNameShadow;
    /// <summary>
    /// 공격력
    /// </summary>
    [SerializeField]
    private Text m_textAttackPower;
    [SerializeField]
    private Text m_textAttackPowerShadow;
    /// <summary>
    /// 방어력
    /// </summary>
    [SerializeField]
    private Text m_textDefencePower;
    [SerializeField]
    private Text m_textDefencePowerShadow;
    /// <summary>
    /// 체력
    /// </summary>
    [SerializeField]
    private Text m_textHealth;
    [SerializeField]
    private Text m_textHealthShadow;

    /// <summary>
    /// calStat reads entries 0 and 1, so this list needs at least two sprites.
    /// </summary>
    [SerializeField]
    private List<Sprite> m_imageArrowList = new List<Sprite>();

    [SerializeField]
    private Image m_imageAttackArrow;
    [SerializeField]
    private Image m_imageDefenseArrow;
    [SerializeField]
    private Image m_imageHealthArrow;

    /// <summary>
    /// 리더스킬
    /// </summary>
    [SerializeField]
    private UIMonsterCardSimpleInformationSkillIcon m_leaderSkillIcons;
    /// <summary>
    /// 패시브스킬
    /// </summary>
    [SerializeField]
    private UIMonsterCardSimpleInformationSkillIcon m_passiveSkillIcons;
    /// <summary>
    /// 액티브스킬
    /// </summary>
    [SerializeField]
    private UIMonsterCardSimpleInformationSkillIcon m_activeSkillIcons;

    /// <summary>
    /// 현재 몬스터 카드
    /// </summary>
    private ClientMonsterCard m_currentDeckMonsterCard;
    /// <summary>
    /// Set only by SetMonsterCard with a nonzero index. Index 0 writes m_currentDeckMonsterCard
    /// instead.
    /// </summary>
    private ClientMonsterCard m_currentInventoryMonsterCard;

    [SerializeField]
    private UIMonsterCardSkillDescription uiMonsterCardSkillDescription;

    /// <summary>
    /// 현재 선택된 몬스터 카드를 반환하는 메서드
    /// </summary>
    public ClientMonsterCard GetCurrentMonsterCard()
    {
        // Returns whatever card the slot holds, which is the one SetMonsterCard last passed to it.
        return m_slot.GetCurrentMonsterCard();
    }

    /// <summary>
    /// 덱/인벤토리 몬스터 카드를 설정하는 메서드
    /// 카드 정보
    /// 선택 카드 테두리
    /// </summary>
    public void SetMonsterCard(ClientMonsterCard monsterCard, int index = 0)
    {
        // The default index of 0 stores the card as the deck card. Any other value stores it as
        // the inventory card.
        if (index == 0)
        {
            m_currentDeckMonsterCard = monsterCard;
        }
        else
        {
            m_currentInventoryMonsterCard = monsterCard;
        }

        m_slot.SetMonsterCard(monsterCard);
        m_slot.DisplayDescriptionObject(false);
        // Passing a null handler gives the summary slot no tap action, and its description object
        // is hidden.
        m_slot.SetSelectSlotEvent(0, null);
        // 몬스터 카드 정보가 있는 경우
        if (monsterCard != null)
        {
            // 카드 정보
            setName(LogicDataManager.Instance.StringBagStorage.GetString(monsterCard.Data.name));
            // The (int) casts drop any fractional part, so 12.7 is shown as 12.
            setAttackPower((int)monsterCard.Attack);
            setDefencePower((int)monsterCard.Defence);
            setHealth((int)monsterCard.Health);

            // 스킬 정보
            m_leaderSkillIcons.SetSkillId(monsterCard.skillLeader == null ? 0 : monsterCard.skillLeader.GetSkillId());
            // A missing skill is passed as id 0, which the icon draws as its empty placeholder.
            m_passiveSkillIcons.SetSkillId(monsterCard.skillPassive == null ? 0 : monsterCard.skillPassive.GetSkillId());
            m_activeSkillIcons.SetSkillId(monsterCard.skillActive == null ? 0 : monsterCard.skillActive.GetSkillId());
        }
        // 몬스터 카드 정보가 없는 경우
        else
        {
            // A null card clears the name and sets all three stats to 0.
            setName(string.Empty);

            // 공격력/방어력/체력
            setEmptyCurrentDeckSelectedMonsterCard();

            // 스킬 정보
            m_leaderSkillIcons.SetSkillId(0);
            m_passiveSkillIcons.SetSkillId(0);
            m_activeSkillIcons.SetSkillId(0);
        }
    }

    public void ShowArrow(ClientMonsterCard deckMonsterCard, ClientMonsterCard selectMonsterCard)
    {
        // A null card counts as zero on every stat. For example, a null deck card against a
        // selected card with 50 attack shows the index-0 sprite on attack.
        float selectedAttack = 0, selectedDefence = 0, selectedHealth = 0;
        float deckAttack = 0, deckDefence = 0, deckHealth = 0;

        if (deckMonsterCard != null)
        {
            deckAttack = deckMonsterCard.Attack;
            deckDefence = deckMonsterCard.Defence;
            deckHealth = deckMonsterCard.Health;
        }

        if (selectMonsterCard != null)
        {
            selectedAttack = selectMonsterCard.Attack;
            selectedDefence = selectMonsterCard.Defence;
            selectedHealth = selectMonsterCard.Health;
        }

        calStat(deckAttack, selectedAttack, m_imageAttackArrow);
        calStat(deckDefence, selectedDefence, m_imageDefenseArrow);
        calStat(deckHealth, selectedHealth, m_imageHealthArrow);
    }

    void calStat(float current, float select, Image m_imageArrow)
    {
        // When the deck value is higher, sprite 1 is shown. For example, deck 120 against selected
        // 90 gives sprite 1, and 90 against 120 gives sprite 0.
        if (current > select)
        {
            m_imageArrow.EnableSprite(m_imageArrowList[1]);
            m_imageArrow.gameObject.SetActive(true);
        }
        else if (current < select)
        {
            m_imageArrow.EnableSprite(m_imageArrowList[0]);
            m_imageArrow.gameObject.SetActive(true);
        }
        else
        {
            // Equal values hide the arrow, including the case where both cards are null.
            m_imageArrow.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 이름 설정부
    /// </summary>
    private void setName(string name)
    {
        m_textName.text = name;
        m_textNameShadow.text = name;
    }

    /// <summary>
    /// 공격력 설정부
    /// </summary>
    private void setAttackPower(int attackPower)
    {
        m_textAttackPower.text = attackPower.ToString();
        m_textAttackPowerShadow.text = attackPower.ToString();
    }

    /// <summary>
    /// 방어력 설정부
    /// </summary>
    private void setDefencePower(int defencePower)
    {
        m_textDefencePower.text = defencePower.ToString();
        m_textDefencePowerShadow.text = defencePower.ToString();
    }

    /// <summary>
    /// 체력 설정부
    /// </summary>
    private void setHealth(int health)
    {
        m_textHealth.text = health.ToString();
        m_textHealthShadow.text = health.ToString();
    }

    /// <summary>
    /// 현재 선택된 몬스터카드 비우기
    /// </summary>
    private void setEmptyCurrentDeckSelectedMonsterCard()
    {
        // 공격력
        setAttackPower(0);

        // 방어력
        setDefencePower(0);

        // 체력
        setHealth(0);
    }

    public void SetSkillDescriptionMonsterCard(ClientMonsterCard card, int index)
    {
        int skillId;
        RectTransform itemRext;
        UIMonsterCardSkillDescription.SkillType skillType;
        // The index maps by remainder: 1 and 4 give the leader skill, 2 and 5 give the passive
        // skill, and 3 and 6 give the active skill. The chosen skill object is read directly, so
        // it must be present on the card.
        if (index % 3 == 1)
        {
            skillId = card.skillLeader.m_skillId;
            itemRext = m_leaderSkillIcons.GetComponent<RectTransform>();
            skillType = UIMonsterCardSkillDescription.SkillType.kLeader;
        }
        else if (index % 3 == 2)
        {
            skillId = card.skillPassive.m_skillId;
            itemRext = m_passiveSkillIcons.GetComponent<RectTransform>();
            skillType = UIMonsterCardSkillDescription.SkillType.kPassive;
        }
        else
        {
            skillId = card.skillActive.m_skillId;
            itemRext = m_activeSkillIcons.GetComponent<RectTransform>();
            skillType = UIMonsterCardSkillDescription.SkillType.kActive;
        }

        // The active skill's level is passed whatever type is chosen; a card with no active skill
        // passes level 0.
        uiMonsterCardSkillDescription.SetDescription(skillId, itemRext, skillType, card.skillActive == null ? 0 : card.skillActive.level, index < 4 ? 1 : 2);
    }
}
