/*
 * Shows a floating description of a slot's active skill. It looks up the skill's name and
 * description text and fills the description's placeholders with the level's value and duration
 * plus a computed amount. It then places the panel and its pointer arrow above the slot. The
 * owning view calls SetMonsterCardSlot after a long press and Display(false) on release; IsEnable
 * reports whether it is showing.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class MonsterCardSlotDescription : MonoBehaviour
{
    [SerializeField] private RectTransform m_rect;
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textDescription;
    [SerializeField] private RectTransform m_arrowImageRect;

    private bool m_isEnable;

    public bool IsEnable
    {
        get
        {
            return m_isEnable;
        }
    }

    public void SetMonsterCardSlot(MonsterCardSlot monsterCardSlot)
    {
        var monsterCard = monsterCardSlot.GetMonsterCard();

        int skillId = monsterCard.skillActive.GetSkillId();
        float appliedValue = getMonsterCardActiveSkillAppliedValue(monsterCard);

        string skillName = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.skillActive.GetSkillNameKey());

        // The format placeholders are {0} the level value, {1} the level duration and {2} an
        // "(=N)" suffix, written only when the computed amount is at least 1.
        string skillDescription = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.skillActive.GetSkillDescKey()),
                        TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId].levelData[monsterCard.skillActive.level].value,
                        TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId].levelData[monsterCard.skillActive.level].duration,
                        appliedValue >= 1 ? string.Format("(={0})", (int)appliedValue) : string.Empty);


        setActiveSkillName(skillName);
        setActiveSkillDescription(skillDescription);

        // Positions from the slot's parent container, raised 25 units while the slot is in an idle
        // state.
        setPosition(monsterCardSlot.transform.parent.GetComponent<RectTransform>(), monsterCardSlot.IsTouchable == true ? 25 : 0 );

        Display(true);
    }

    /// <summary>
    /// Turns the skill's percentage into an amount, e.g. value 30 on a card with Attack 200 gives
    /// 60; options not listed give 0, so no suffix appears. Player-based options read the first
    /// creature of the user's group.
    /// </summary>
    float getMonsterCardActiveSkillAppliedValue(ClientMonsterCard monsterCard)
    {
        float appliedValue = 0;

        switch (monsterCard.skillActive.option)
        {
            case SkillActiveOption.kCurrentDamagePer:
                var creature = DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];
                float currentAttackFactor = (creature).AttackFactor;
                appliedValue = currentAttackFactor * (monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kMonsterCardDamagePer:
                appliedValue = monsterCard.Attack * (monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kMaxHpPerHeal:
                float maxHp = DungeonManager.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0].MaxHp;
                appliedValue = maxHp * (monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kMonsterCardHpPerHeal:
                appliedValue = monsterCard.Health * (monsterCard.skillActive.valueData.value * 0.01f);
                break;
            case SkillActiveOption.kAttackEnermyFromMonsterCardOffencePower:
                appliedValue = monsterCard.Attack * (monsterCard.skillActive.valueData.value * 0.01f);
                break;
        }

        return appliedValue;
    }

    private void setActiveSkillName(string name)
    {
        m_textName.text = name;
    }

    private void setActiveSkillDescription(string description)
    {
        m_textDescription.text = description;
    }

    void setPosition(RectTransform monsterCardSlotRect, float adjustPosY)
    {
        // The panel's X is held to ±185 while the arrow keeps the slot's true X, so a slot at 220
        // gets the panel at 185 with the arrow at 220, 7 units lower.
        float posX = Mathf.Clamp(monsterCardSlotRect.anchoredPosition.x, -185.0f, 185.0f);

        m_rect.anchoredPosition = new Vector2(posX, 0 + adjustPosY);
        m_arrowImageRect.anchoredPosition = new Vector2(monsterCardSlotRect.anchoredPosition.x, -7 + adjustPosY);
    }

    public void Display(bool display)
    {
        m_rect.gameObject.SetActive(display);
        m_arrowImageRect.gameObject.SetActive(display);
        m_isEnable = display;
    }
}
