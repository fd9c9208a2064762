/*
 * Modal popup for confirming an active skill. It fills the same name, description and applied
 * amount as the hover description, loads the skill's icon by name from Sprites/SkillIcons, and
 * shows itself over a dimming background. Use forwards to the slot's OnClickCard, which decides
 * whether the skill fires or is queued, and both Use and Cancel close the popup. IsEnable lets the
 * view's back handling close it.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class MonsterCardSlotPopup : MonoBehaviour
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Image m_imageBackgroundAlpha;
    [SerializeField] private Image m_imageSkillIcon;

    /// <summary>
    /// The slot that opened the popup; OnClickUse acts on it, so SetMonsterCardSlot must set it
    /// before Use is clicked.
    /// </summary>
    private MonsterCardSlot m_slot;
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
        m_slot = monsterCardSlot;

        var monsterCard = monsterCardSlot.GetMonsterCard();

        int skillId = monsterCard.skillActive.GetSkillId();
        float appliedValue = getMonsterCardActiveSkillAppliedValue(monsterCard);

        string skillName = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.skillActive.GetSkillNameKey());

        // Placeholders {0}, {1} and {2} take the level value, the duration and the "(=N)" suffix;
        // the suffix is left empty when the amount is under 1.
        string skillDescription = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.skillActive.GetSkillDescKey()),
                        TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId].levelData[monsterCard.skillActive.level].value, 
                        TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId].levelData[monsterCard.skillActive.level].duration,
                        appliedValue >= 1 ? string.Format("(={0})", (int)appliedValue) : string.Empty);


        setActiveSkillName(skillName);
        setActiveSkillDescription(skillDescription);
        setActiveSkillIcon(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", monsterCard.skillActive.icon)));

        // A card flagged CanNotUseCard still gets its text and icon filled, but the popup is not
        // shown.
        if (monsterCard.CanNotUseCard == true)
        {
            return;
        }
        else
        {
            Display(true);
        }
    }

    /// <summary>
    /// A percentage of a base value chosen by the skill option, e.g. 50 on a max HP of 1000 gives
    /// 500; options not listed give 0.
    /// </summary>
    private float getMonsterCardActiveSkillAppliedValue(ClientMonsterCard monsterCard)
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

    private void setActiveSkillIcon(Sprite sprite)
    {
        m_imageSkillIcon.EnableSprite(sprite);
    }

    public void Display(bool display)
    {
        // The activation sound plays on every call, hiding included.
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_leader_activate1));

        // Both the popup and its background are toggled, and the flag tracks the same state for
        // the back button.
        gameObject.SetActive(display);
        m_imageBackgroundAlpha.gameObject.SetActive(display);
        m_isEnable = display;
    }

    public void OnClickUse()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_archeCardActicate));

        // The slot rechecks usability and player state itself, so Use can have no effect and still
        // close the popup.
        m_slot.OnClickCard();

        Display(false);
    }

    public void OnClickCancel()
    {
        Display(false);
    }
}
