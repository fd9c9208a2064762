/*
 * Drives the field-raid screen, which switches between a main panel and a join panel for entering
 * a stage. The main panel shows the next stage's energy cost and the raid boss. A caller first
 * passes raid info, raid data and the cleared-stage count to SetFieldRaidData, then calls
 * DrawBossMonsterUIs; both read the stage numbered one past the cleared count. ChangeScreen is the
 * only method that changes the current screen; it also reports the screen to UIManager and toggles
 * both panels, and back presses step toward Main. Entering goes from the join panel's check,
 * through friend selection, to a callback that spends stamina and enters the dungeon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using WelriMex.Logic;

public class UIFieldRaidView : UIBase
{
    /// <summary>
    /// Values are ordered so that OnBackPressed can step back by subtracting one; Count matches
    /// neither panel, so ChangeScreen with Count would hide both.
    /// </summary>
    public enum ScreenType
    {
        Main = 0,
        JoinView,

        Count
    }

    private ScreenType m_currentScreenType = ScreenType.Main;

    [SerializeField]
    private GameObject m_objectMainView = null;

    private BattleFieldRaidInfo m_fieldRaidInfo = null;

    /// <summary>
    /// Set by SetFieldRaidData; every method here treats this count plus one as the stage to play
    /// next.
    /// </summary>
    private int m_currentClearedStage = 0;

    private BattleFieldRaidData m_fieldRaidData = null;

    [SerializeField]
    private Text m_textCurrentEnergy = null;
    [SerializeField]
    private Text m_textCurrentEnergyShadow = null;
    [SerializeField]
    private Image m_imageProgressBar = null;
    [SerializeField]
    private Text m_textBossProgress = null;
    [SerializeField]
    private Text m_textBossProgressShadow = null;
    [SerializeField]
    private Transform m_transformBossParent = null;
    [SerializeField]
    private Text m_textBossMonsterName = null;
    [SerializeField]
    private Text m_textBossMonsterNameShadow = null;
    [SerializeField]
    private Text m_textBossAttackPower = null;
    [SerializeField]
    private Text m_textBossAttackPowerShadow = null;
    [SerializeField]
    private Text m_textBossHealth = null;
    [SerializeField]
    private Text m_textBossHealthShadow = null;
    [SerializeField]
    private List<Image> m_imageListMonsterPortrait = null;
    [SerializeField]
    private Image m_imageBossBackground = null;

    /// <summary>
    /// Boss instance currently under m_transformBossParent; generateBossMonster keeps it when its
    /// name matches the requested prefab and otherwise replaces it.
    /// </summary>
    private GameObject m_objectBossMonster = null;
    [SerializeField]
    private UIJoinFieldRaidDungeonView m_joinFieldRaidView = null;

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

    /// <summary>
    /// Shows the view by screen index, defaulting to Main, and routes it through ChangeScreen so
    /// UIManager and panel visibility agree with the index.
    /// </summary>
    public override void Display(int type = (int)ScreenType.Main)
    {
        base.Display(type);
        ChangeScreen((ScreenType)type);
    }

    /// <summary>
    /// From JoinView (1) this steps back to Main (0) and consumes the press; only on Main does the
    /// base class handle it.
    /// </summary>
    public override bool OnBackPressed()
    {
        if (m_currentScreenType != ScreenType.Main)
        {
            ChangeScreen((ScreenType)(m_currentScreenType - 1));
            return true;
        }
        else
        {
            return base.OnBackPressed();
        }
    }

    public override UIType GetUIType()
    {
        return UIType.kFieldRaid;
    }

    /// <summary>
    /// Overload that only toggles the whole object, without changing the screen type or informing
    /// UIManager.
    /// </summary>
    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void ChangeScreen(ScreenType type)
    {
        m_currentScreenType = type;
        TMonoSingleton<UIManager>.Instance.ChangeCurrentUIScreenType((int)type);

        // Each panel compares against its own value, so for Main or JoinView exactly one of them
        // is active.
        displayFieldRaidMainView(m_currentScreenType == ScreenType.Main);
        displayJoinFieldRaidDungeonView(m_currentScreenType == ScreenType.JoinView);
    }

    private void displayFieldRaidMainView(bool display)
    {
        m_objectMainView.SetActive(display);
    }

    public void SetFieldRaidData(BattleFieldRaidInfo info, BattleFieldRaidData data, int currentClearedStage)
    {
        m_fieldRaidInfo = info;
        m_fieldRaidData = data;
        m_currentClearedStage = currentClearedStage;

        // stageList is indexed by stage number, so the next stage must be present. With 2 stages
        // cleared, the energy shown is stage 3's cost, the same value enterFieldRaidDungeon later
        // subtracts from stamina.
        setCurrentEnergy(data.stageList[currentClearedStage + 1].energy);
    }

    /// <summary>
    /// Must run after SetFieldRaidData, since it reads the stored info, data and cleared count.
    /// </summary>
    public void DrawBossMonsterUIs()
    {
        int currentStage = m_currentClearedStage + 1;

        // The boss whose look is shown comes from the next stage's view_boss entry, while the
        // attack and life figures come from the raid info's boss.
        MonsterData bossMonsterData = TMonoSingleton<LogicDataManager>.Instance.MonsterDataStorage.MonsterDataDict[m_fieldRaidData.stageList[currentStage].view_boss];

        setBossInformation(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(bossMonsterData.name), m_fieldRaidInfo.boss.atk, (int)m_fieldRaidInfo.boss.life);

        // The background sprite path and the UI prefab name are both built from the boss's texture
        // field.
        m_imageBossBackground.EnableSprite(Resources.Load<Sprite>(string.Format("Sprites/UIBossBackground/FieldRaid/{0}_background", bossMonsterData.texture)));

        // generateBossMonster never yields a wait, so StartCoroutine runs it to the end before
        // this call returns.
        StartCoroutine(generateBossMonster(bossMonsterData.assetname, string.Format("{0}_UI", bossMonsterData.texture)));
    }

    private void setCurrentEnergy(int energy)
    {
        m_textCurrentEnergy.text = energy.ToString();
        m_textCurrentEnergyShadow.text = energy.ToString();
    }

    private IEnumerator generateBossMonster(string assetName, string prefabName)
    {
        // Requesting the prefab already displayed does nothing; a different one replaces the old
        // instance.
        if (null != m_objectBossMonster)
        {
            if (m_objectBossMonster.name == prefabName)
            {
                yield break;
            }
            else
            {
                destroyCurrentBossMonster();
            }
        }

        GameObject bossMonsterPrefab = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<GameObject>(assetName, prefabName);

        m_objectBossMonster = InstantiationHelper.Instantiate(bossMonsterPrefab, m_transformBossParent, true);

        m_objectBossMonster.transform.localPosition = new Vector3(-1.14f, -2.05f, 0.0f);

        // The monster's own shadow child is hidden in this view.
        disableMonsterShadowObject(m_objectBossMonster);

        // Sorting and the parent's SpriteMask update run only after the new instance is parented
        // and positioned.
        SortMonsterSprites(m_objectBossMonster);

        m_transformBossParent.gameObject.GetComponent<SpriteMask>().updateSprites();
    }

    private void disableMonsterShadowObject(GameObject monsterObject)
    {
        // A monster without this child is left unchanged.
        Transform monsterShadow = monsterObject.transform.FindChild("cha_shadow");

        if (null != monsterShadow)
        {
            monsterShadow.gameObject.SetActive(false);
        }
    }

    private void SortMonsterSprites(GameObject monsterObject)
    {
        // The object is pushed onto the sorting manager with Z sorting before the manager's
        // Initialize is called.
        TMonoSingleton<SpriteSortingManager>.Instance.PushEnd(monsterObject, SpriteSortingManager.SortingType.kZ);
        TMonoSingleton<SpriteSortingManager>.Instance.Initialize();
    }

    private void destroyCurrentBossMonster()
    {
        // Removed immediately rather than at frame end, before the replacement is instantiated
        // under the same parent.
        DestroyImmediate(m_objectBossMonster);
    }

    private void setBossInformation(string name, int attackPower, int health)
    {
        m_textBossMonsterName.text = name;
        m_textBossMonsterNameShadow.text = name;

        m_textBossAttackPower.text = attackPower.ToString();
        m_textBossAttackPowerShadow.text = attackPower.ToString();

        // Remaining health is the boss's life minus the damage stored in the user's current
        // battle-field info. For life 1000 and damage 250 this gives 750, a fill of 0.75 and a
        // label of 75%.
        int currentHealth = health - (int)TMonoSingleton<UserManager>.Instance.CurrentBattleFieldInfo.damage;

        m_textBossHealth.text = currentHealth.ToString();
        m_textBossHealthShadow.text = currentHealth.ToString();

        m_imageProgressBar.fillAmount = (float)currentHealth / (float)health;

        // The cast truncates, so 667 of 1000 shows 66%.
        var progressValue = (int)((float)currentHealth / health * 100.0f);
        m_textBossProgress.text = string.Format("{0}%", progressValue);
        m_textBossProgressShadow.text = string.Format("{0}%", progressValue);
    }

    //Button Event
    public void OnClickRuleButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // The popup title joins two localized strings with a space; the body is a third localized
        // string.
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayContentsDescriptionPopup(string.Format("{0} {1}", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("title_fieldraid"), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_description")), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_fieldraiddungeondescription"));
    }

    public void OnClickFieldRaidViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickFieldRaidViewNextButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // Stage existence is checked against the raid data looked up by raidId, not the
        // m_fieldRaidData stored earlier. When no stage follows the cleared count, a cleared
        // message is shown instead of the join panel.
        BattleFieldRaidData fieldRaidData = TMonoSingleton<LogicDataManager>.Instance.BattleFieldRaidDataStorage.BattleFieldRaidDataDict[(int)m_fieldRaidInfo.raidId];

        FieldRaidStageData stageData;
        if (fieldRaidData.stageList.TryGetValue((m_currentClearedStage + 1), out stageData))
        {
            // The join panel gets its stage data before ChangeScreen shows and refreshes it.
            m_joinFieldRaidView.SetStageData(m_fieldRaidData, m_fieldRaidInfo);
            ChangeScreen(ScreenType.JoinView);
        }
        else
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_fieldraidcleared"));
        }
    }

    private void displayJoinFieldRaidDungeonView(bool display)
    {
        m_joinFieldRaidView.gameObject.SetActive(display);

        // Refresh runs only when the panel is shown; hiding leaves its content as it was.
        if (display)
        {
            m_joinFieldRaidView.Refresh();
        }
    }

    public void OnClickJoinFieldRaidViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        ChangeScreen(ScreenType.Main);
    }

    public void OnClickJoinFieldRaidViewNextButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // Friend selection opens only if the join panel accepts the join; entry itself waits for
        // the selection callback.
        if (m_joinFieldRaidView.ProcessJoinDungeon() == true)
        {
            TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(PlayType.kFieldRaid, enterFieldRaidDungeon);
        }
    }

    /// <summary>
    /// Runs as the friend-selection callback. The next stage's energy cost is taken from stamina
    /// before the dungeon manager is asked to enter that stage with the schedule and raid ids.
    /// </summary>
    private void enterFieldRaidDungeon()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        int currentStage = m_currentClearedStage + 1;
        int requireEnergy = m_fieldRaidData.stageList[currentStage].energy;
        TMonoSingleton<UserManager>.Instance.Stamina -= requireEnergy;
        TMonoSingleton<DungeonManager>.Instance.EnterFieldRaid(m_fieldRaidInfo.scheduleId, (int)m_fieldRaidInfo.raidId, currentStage);
    }
}
