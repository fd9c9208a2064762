/*
 * Extends the other-card view with actions on the player's own card. m_monsterCard is the card on
 * screen; it is set through SetCurrentMonsterCard, which also shows the lock and profile marks.
 * Level-up, grade-up and gear give the card to their screens and open them. Lock, profile and
 * skill level-up send requests to the user manager and redraw through actionDone. Because Display
 * redraws from m_monsterCard, a card must be set before the screen is first displayed.
 */
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// The detail screen of one of the player's monster cards: the card view of another player's card, keeping
/// the card it shows, with the card's own actions: level up, grade up, skill level up, gear, lock and
/// profile card.
/// </summary>
public class UIMonsterCardDetailInformationView : UIOtherMonsterCardInformationView
{
    [SerializeField] private GameObject m_objectLocked;
    [SerializeField] private GameObject m_objectProfileCard;

    /// <summary>
    /// Read by every button handler; it stays null until SetCurrentMonsterCard runs.
    /// </summary>
    private ClientMonsterCard m_monsterCard;

    public override UIType GetUIType()
    {
        return UIType.kMonsterCardDetail;
    }

    /// <summary>
    /// Shown again after a level-up, grade-up or gear screen closes, with the card as it now is.
    /// </summary>
    public override void Display(int type = 0)
    {
        base.Display(type);
        SetCurrentMonsterCard(m_monsterCard);
    }

    public ClientMonsterCard GetCurrentMonsterCard()
    {
        return m_monsterCard;
    }

    public void SetCurrentMonsterCard(ClientMonsterCard monsterCard)
    {
        m_monsterCard = monsterCard;
        SetMonsterCard(monsterCard);
        m_objectLocked.SetActive(monsterCard.IsLocked);
        // The profile mark shows when this card's unique id equals the profile card id held by the
        // user manager.
        m_objectProfileCard.SetActive(monsterCard.UniqueId == TMonoSingleton<UserManager>.Instance.ProfileMonsterCardId);
    }

    /// <summary>
    /// The upgraded card is shown once the grade-up result has played.
    /// </summary>
    public void SetMonsterCardForGradeupAnimation(ClientMonsterCard monsterCard)
    {
        SetCurrentMonsterCard(monsterCard);
    }

    public void OnClickGrowupButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // A card at max level gets a message instead of the grow-up screen.
        if (m_monsterCard.IsMaxLevel())
        {
            addMessage("message_monstercardmaxlevel");
            return;
        }
        // GetUI's result is cast with as, so a screen of another type would leave growup null.
        UIMonsterCardSelectMaterialCardView growup = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardGrowUp) as UIMonsterCardSelectMaterialCardView;
        growup.SetTargetMonsterCard(m_monsterCard);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardGrowUp);
    }

    /// <summary>
    /// A card below its monster's top grade lists the max-level duplicates that can raise it.
    /// </summary>
    public void OnClickGradeupButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // The top grade is detected by looking up Grade + 1 in the card's grade table; a grade-3
        // card whose table ends at 3 gets the max-grade message.
        if (!m_monsterCard.Data.gradeData.ContainsKey(m_monsterCard.Grade + 1))
        {
            addMessage("message_monstercardmaxgrade");
            return;
        }
        UIMonsterCardSelectMaterialCardViewForGradeup gradeup = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardGradeUp) as UIMonsterCardSelectMaterialCardViewForGradeup;
        gradeup.SetTargetMonsterCard(m_monsterCard);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardGradeUp);
        // ChangeScreen is called after Open, so the grade-up screen starts on its main screen.
        gradeup.ChangeScreen(UIMonsterCardSelectMaterialCardViewForGradeup.ScreenType.Main);
    }

    /// <summary>
    /// The active skill goes up one level for the gold and materials of its current level, after the player
    /// confirms the next level's description and price.
    /// </summary>
    public void OnClickSkillLevelUpButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        SkillActive skill = m_monsterCard.skillActive;
        // A card with no active skill is treated as max level, the same as a skill with no entry
        // for the next level.
        SkillActiveData skillData = skill == null ? null : TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[skill.GetSkillId()];
        if (skillData == null || !skillData.levelData.ContainsKey(skill.level + 1))
        {
            addMessage("message_skillmaxlevel");
            return;
        }
        // The price comes from the current level's entry and the description from the next
        // level's; at level 2 the popup shows level 3 with level 3's value and duration, but level
        // 2's gold.
        SkillActiveLevelData levelData = skillData.levelData[skill.level];
        SkillActiveLevelData nextLevelData = skillData.levelData[skill.level + 1];
        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        popupViewDelegate.ButtonClicked += delegate(int index)
        {
            // Button 1 confirms the upgrade; any other index drops it.
            if (index == 1)
            {
                growupSkill(levelData);
            }
        };
        // The skill description's format string is filled with the next level's value, its
        // duration and an empty third argument.
        string description = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(skillData.desc), nextLevelData.value, nextLevelData.duration, string.Empty);
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayUpgradeSkillMessagePopup(skill.level + 1, description, CurrencyType.kGold, levelData.level_up_gold, popupViewDelegate);
    }

    private void growupSkill(SkillActiveLevelData levelData)
    {
        // Gold is checked first and then each material; the first shortfall shows its alert and
        // stops, so no request is sent.
        if (!TMonoSingleton<UserManager>.Instance.IsEnoughGold(levelData.level_up_gold))
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughgold"));
            return;
        }
        foreach (System.Tuple<int, int> material in levelData.materialList)
        {
            ItemInfo owned = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Find(item => item.dataId == material.Item1);
            // Material id 0 is skipped; for any other id, the first owned item with that id must
            // hold the required count.
            if (material.Item1 != 0 && (owned == null || owned.count < material.Item2))
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughmaterial"));
                return;
            }
        }
        TMonoSingleton<UserManager>.Instance.GrowupMonsterCardActiveSkill(m_monsterCard, actionDone);
    }

    public void OnClickEquipmentButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        UIEquipEquipment equip = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kEquipEquipment) as UIEquipEquipment;
        equip.SetTargetMonsterCard(m_monsterCard);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kEquipEquipment);
    }

    public void OnClickLockButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // Sends the opposite of the current lock state; the marks redraw only when the request
        // reports back.
        TMonoSingleton<UserManager>.Instance.LockMonsterCard(m_monsterCard, !m_monsterCard.IsLocked, actionDone);
    }

    public void OnClickProfileCardButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UserManager>.Instance.ChangeProfileMonsterCard(m_monsterCard.UniqueId, actionDone);
    }

    private void actionDone(string error)
    {
        // On success the same card object is redrawn; on failure the error is shown in an alert
        // and the screen stays as it was.
        if (string.IsNullOrEmpty(error))
        {
            SetCurrentMonsterCard(m_monsterCard);
        }
        else
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("Monster card failed...\n({0})", error), false);
        }
    }

    private static void addMessage(string key)
    {
        TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(key));
    }
}
