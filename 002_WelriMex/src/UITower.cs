/*
 * Runs the story-dungeon chapter screen. It shows a chapter map, switches to a stage join view
 * when a stage is picked, and starts single or repeated dungeon runs. A chapter id is the level
 * type times 100 plus a story number, and SetStoryNumber is where that id is derived and the
 * chapter data is pushed to the map. Selected stores the current stage number and stage data,
 * which the join view and the entry paths then read. Entering a dungeon subtracts the stage's
 * energy from stamina and saves the story and stage numbers to PlayerPrefs under the user's uid,
 * and Initialize reads them back.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Collections.Generic;
using UnityEngine;

public class UITower : UIBase
{
    /// <summary>
    /// Back navigation steps to the previous enum value, so the order of the screens matters. Count
    /// is not a screen.
    /// </summary>
    public enum ScreenType
    {
        map = 0,
        joinDungeon,

        Count,
    }

    /// <summary>
    /// Serves as the highest story number within a level type. It is also compared against the
    /// saved stage number as the last stage of a chapter.
    /// </summary>
    public const int maxChapter = 10;

    private ScreenType m_currentScreenType;
    /// <summary>
    /// m_currentStoryNumber is the 1-based story within a level type. m_currentChapterDataId adds
    /// the level type offset; for example, story 3 in level type 1 is 103.
    /// </summary>
    private int m_currentStoryNumber = 1;
    private int m_currentChapterDataId = 1;

    [SerializeField]
    private UIStoryDungeonMap m_dungeonMap;
    [SerializeField]
    private GameObject m_objectLeftArrowButton;
    [SerializeField]
    private GameObject m_objectRightArrowButton;

    private BattleStoryData m_currentStoryData;
    private int m_currentStageNumber;
    private StageData m_currentStageData;
    [SerializeField]
    private UIJoinStoryDungeonView m_joinView;

    public override void Initialize()
    {
        // The map callbacks are wired before SetStoryNumber runs, because that call reads the
        // map's level type and pushes data to it.
        m_dungeonMap.Initialize((number) => Selected(number));
        m_dungeonMap.SetBeforeChapterButtonEvent(() => OnClickLeftArrowButton());
        m_dungeonMap.SetNextChapterButtonEvent(() => OnClickRightArrowButton());
        m_dungeonMap.SetRefreshStoryNumber(() => refreshStoryNumber());
        m_joinView.GetRepeatJoinView().Initialize();

        SetStoryNumber(GetLastSelectedChapterNumber());

        m_isInitialized = true;
    }

    /// <summary>
    /// Returns the saved chapter, defaulting to 1. It moves to the next chapter only if four things
    /// hold: the saved stage equals maxChapter, a normal-dungeon clear record exists for that
    /// chapter and stage, the next chapter exists in the story data, and the next chapter's stage 1
    /// has no clear record. For example, saved chapter 4 stage 10, cleared, with chapter 5 present
    /// and 5-1 not cleared, returns 5.
    /// </summary>
    private int GetLastSelectedChapterNumber()
    {
        int lastSelectedChapterNumber = PlayerPrefs.GetInt(string.Format("{0}_lastselectedchapternumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), 1);
        int lastSelectedStageNumber = PlayerPrefs.GetInt(string.Format("{0}_lastselectedstagenumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), 1);
        // 마지막으로 진행 중이었던 챕터에서 마지막 스테이지를 클리어했다면
        if (lastSelectedStageNumber == maxChapter)
        {
            int playType = (int)PlayType.kNormalDungeon;
            int nextChapterNumber = lastSelectedChapterNumber + 1;
            // 클리어했는지 확인
            DungeonClearInfo dungeonClearInfo = TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos.Find((clearInfo) => clearInfo.playType == playType && clearInfo.chapter == lastSelectedChapterNumber && clearInfo.stage == lastSelectedStageNumber);
            // 다음 챕터가 존재하는지 확인
            if (TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict.ContainsKey(nextChapterNumber) == true && dungeonClearInfo != null)
            {
                // 다음 챕터가 존재한다면 다음 챕터를 로딩
                DungeonClearInfo nextChapterClearInfo = TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos.Find((clearInfo) => clearInfo.playType == playType && clearInfo.chapter == nextChapterNumber && clearInfo.stage == 1);
                // 다음 챕터에 진입했는지 확인
                if (nextChapterClearInfo == null)
                {
                    return nextChapterNumber;
                }
            }
        }

        return lastSelectedChapterNumber;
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
        // First-clear data is reset before the screen hides and before the closed event is sent.
        TMonoSingleton<DungeonManager>.Instance.ResetClearFirstNormalDungeonData();
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override void Display(int type)
    {
        base.Display(type);


        // Re-applies the current story number so the map picks up the current level type and clear
        // records before the screen changes.
        SetStoryNumber(m_currentStoryNumber);

        changeScreen((ScreenType)type);
    }

    public void OnClickBackButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        OnBackPressed();
    }

    public void ForceCloseView()
    {
        Close();
    }

    /// <summary>
    /// The active child view gets the first chance to consume back. Failing that, the join screen
    /// steps back to the map with a refresh. Only on the map, with nothing consumed, does the base
    /// handler run.
    /// </summary>
    public override bool OnBackPressed()
    {
        if (m_currentScreenType == ScreenType.map && m_dungeonMap.OnBackPressed() == true)
        {
            return true;
        }

        if (m_currentScreenType == ScreenType.joinDungeon && m_joinView.OnBackPressed() == true)
        {
            return true;
        }

        if (m_currentScreenType != ScreenType.map)
        {
            changeScreen(m_currentScreenType - 1, true);
            return true;
        }

        return base.OnBackPressed();
    }

    public override UIType GetUIType()
    {
        return UIType.kTower;
    }

    /// <summary>
    /// The page sound plays on every screen change, including those made from Display. The map is
    /// refreshed only when asked, but its animations always replay. The join view shows only on the
    /// join screen, and UIManager is told the new screen index.
    /// </summary>
    private void changeScreen(ScreenType type, bool refresh = false)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_pagePop));

        m_currentScreenType = type;

        if (type == ScreenType.map)
        {
            m_dungeonMap.Display(true);

            if (refresh == true)
            {
                m_dungeonMap.Refresh();
            }

            m_dungeonMap.PlayAnimations();
        }
        else
        {
            m_dungeonMap.Display(false);
        }

        displayJoinView(type == ScreenType.joinDungeon);

        TMonoSingleton<UIManager>.Instance.ChangeCurrentUIScreenType((int)type);
    }

    public UIStoryDungeonMap GetDungeonMap()
    {
        return m_dungeonMap;
    }

    private void refreshStoryNumber()
    {
        // The id is checked first because SetStoryNumber indexes the story dictionary directly and
        // would throw on a missing id.
        if (TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict.ContainsKey(m_currentChapterDataId))
        {
            SetStoryNumber(m_currentChapterDataId);
        }
    }

    public void SetStoryNumber(int number)
    {
        // The % 100 drops any level-type part of the number. For example, 203 with map level type
        // 1 gives story 3 and chapter id 103.
        m_currentStoryNumber = number % 100;
        m_currentChapterDataId = (number % 100) + (int)m_dungeonMap.GetCurrentLevelType() * 100;

        // The right arrow shows below story maxChapter and the left arrow above story 1, so story
        // 1 shows only the right arrow.
        m_objectRightArrowButton.SetActive(maxChapter > m_currentStoryNumber);
        m_objectLeftArrowButton.SetActive(1 < m_currentStoryNumber);

        m_currentStoryData = TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict[m_currentChapterDataId];

        SetView(m_currentStoryData);
    }

    /// <summary>
    /// Decides whether the map loads the chapter title image. For ids up to 100, the image loads
    /// for chapter 1 or when stage 10 of the previous id is cleared; for id 4, that is chapter 3
    /// stage 10. For higher ids, &amp;&amp; binds tighter than ||. So it loads when either the
    /// previous id's stage 10 is cleared, or the id is the first of its level type and stage 10 of
    /// the previous level type's last chapter is cleared. For id 101 that chapter is 101 - 100 - 1
    /// + 10 = 10.
    /// </summary>
    public void SetView(BattleStoryData data)
    {
        m_currentStoryData = data;

        int storyPlayTypeIndex = (int)PlayType.kNormalDungeon;
        List<DungeonClearInfo> dungeonClearInfoList = TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos.FindAll((clearInfo) => clearInfo.playType == storyPlayTypeIndex);
        bool isLoadTitleImage = false;
        if (m_currentChapterDataId <= 100)
        {
            isLoadTitleImage = m_currentChapterDataId % 100 == 1 || dungeonClearInfoList.Find((info) => info.chapter == m_currentChapterDataId - 1 && info.stage == 10) != null;
        }
        else
        {
            isLoadTitleImage = m_currentChapterDataId % 100 == 1 && dungeonClearInfoList.Find((info) => info.chapter == m_currentChapterDataId - 100 - (m_currentChapterDataId % 100) + (maxChapter) && info.stage == 10) != null || dungeonClearInfoList.Find((info) => info.chapter == m_currentChapterDataId - 1 && info.stage == 10) != null;
        }


        // The map receives only the clear records whose chapter equals the current chapter id.
        m_dungeonMap.SetData(m_currentStoryNumber, data, isLoadTitleImage, dungeonClearInfoList.FindAll((info) => info.chapter == m_currentChapterDataId));
    }

    /// <summary>
    /// Called by the map with a stage number, which must be a valid key into the current story's
    /// stageList.
    /// </summary>
    public void Selected(int number)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_towertheme));

        setCurrentStageNumber(number);

        changeScreen(ScreenType.joinDungeon);
    }

    private void setCurrentStageNumber(int number)
    {
        m_currentStageNumber = number;
        m_currentStageData = m_currentStoryData.stageList[number];

        m_joinView.SetStage(m_currentChapterDataId, m_currentStageNumber, m_currentStageData);
    }

    public void OnClickLeftArrowButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_towerFloor));

        var number = m_currentStoryNumber - 1;
        // Moves back only when the story data has an entry under the lower number.
        if (TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict.ContainsKey(number) == true)
        {
            SetStoryNumber(number);
        }
    }

    public void OnClickRightArrowButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_towerFloor));

        var number = m_currentStoryNumber + 1;
        // Moving forward is bounded by maxChapter, not by the story data; SetStoryNumber throws if
        // that chapter id is missing.
        if (number <= maxChapter)
        {
            SetStoryNumber(number);
        }
    }

    private void displayJoinView(bool display)
    {
        m_joinView.gameObject.SetActive(display);

        // Each time the join view is shown, first-clear data is reset and the current stage is
        // pushed to it again.
        if (display == true)
        {
            TMonoSingleton<DungeonManager>.Instance.ResetClearFirstNormalDungeonData();
            m_joinView.SetStage(m_currentChapterDataId, m_currentStageNumber, m_currentStageData);
        }

    }

    public void OnClickJoinViewBackButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        changeScreen(ScreenType.map, true);
    }

    public void OnClickJoinViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        changeScreen(ScreenType.map, true);
    }

    public void OnClickJoinViewNextButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Friend selection opens only when ProcessJoinDungeon returns true. The dungeon is entered
        // later, from the friend view's callback.
        if (m_joinView.ProcessJoinDungeon() == true)
        {
            TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(PlayType.kNormalDungeon, () => friendCardViewJoinButtonClicked());
        }
    }

    public void OnClickJoinViewRepeatJoinButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // 이 스테이지를 한 번 이상 클리어해야 반복 진입을 열 수 있다.
        if (TMonoSingleton<DungeonManager>.Instance.FindStoryDungeonClearInfo(m_currentChapterDataId, m_currentStageNumber) == null)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_useclearticketfailed1"));
            return;
        }

        m_joinView.GetRepeatJoinView().Display(true);
    }

    public void OnClickRepeatJoinViewDoneButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Repeat entry passes the same ProcessJoinDungeon check as single entry. Instead of
        // opening friend selection, it requests helpers and uses the first one returned.
        if (m_joinView.ProcessJoinDungeon() == true)
        {
            // The helper request's error argument is ignored; the callback runs
            // joinRepeatStoryDungeon only when at least one helper was returned.
            TMonoSingleton<DungeonManager>.Instance.RequestDungeonHelper(false, PlayType.kNormalDungeon, error =>
            {
                List<HelperInfo> helpers = TMonoSingleton<DungeonManager>.Instance.DungeonHelperList;
                if (helpers == null || helpers.Count == 0)
                {
                    return;
                }
                joinRepeatStoryDungeon();
            });
        }
    }

    /// <summary>
    /// This order starts the repeat data, deducts stamina, sets the first helper's profile monster
    /// as the friend card, enters the dungeon with the repeat data, and then saves the last chapter
    /// and stage. Indexing helperInfoList[0] relies on the non-empty check in the helper callback.
    /// </summary>
    private void joinRepeatStoryDungeon()
    {
        m_joinView.GetRepeatJoinView().RepeatStoryDungeonData.Play();
        TMonoSingleton<UserManager>.Instance.Stamina -= m_currentStageData.energy;

        List<HelperInfo> helperInfoList = TMonoSingleton<DungeonManager>.Instance.DungeonHelperList;

        TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.SetFriendMonsterCard(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, helperInfoList[0].profileMonster), helperInfoList[0].uid);
        TMonoSingleton<DungeonManager>.Instance.EnterNormalDungeon(m_currentChapterDataId, m_currentStageNumber, m_joinView.GetRepeatJoinView().RepeatStoryDungeonData);

        // The story number is saved, not the chapter id. GetLastSelectedChapterNumber reads these
        // keys back.
        PlayerPrefs.SetInt(string.Format("{0}_lastselectedchapternumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), m_currentStoryNumber);
        PlayerPrefs.SetInt(string.Format("{0}_lastselectedstagenumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), m_currentStageNumber);
    }

    public void OnClickChangeSpinboardButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kUserInformation, (int)UIUserInformationView.ScreenType.spinboardList);
    }

    public void OnClickChangeMonsterCardDeckButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDeck, 0);
    }

    /// <summary>
    /// Runs the same entry steps as the repeat path, but with no repeat data and no helper card
    /// set.
    /// </summary>
    private void friendCardViewJoinButtonClicked()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UserManager>.Instance.Stamina -= m_currentStageData.energy;
        TMonoSingleton<DungeonManager>.Instance.EnterNormalDungeon(m_currentChapterDataId, m_currentStageNumber);

        PlayerPrefs.SetInt(string.Format("{0}_lastselectedchapternumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), m_currentStoryNumber);
        PlayerPrefs.SetInt(string.Format("{0}_lastselectedstagenumber", TMonoSingleton<UserManager>.Instance.UserProperty.uid), m_currentStageNumber);
    }

    public void SetChapterDataId(int dataId)
    {
        // The level type is applied to the map before SetStoryNumber so that the chapter id is
        // computed with the new type. For example, 1203 gives level type (1203 % 1000) / 100 = 2
        // and story 3, which makes chapter id 203.
        m_dungeonMap.LevelTypeButtonChanged((dataId % 1000) / 100);
        SetStoryNumber(dataId % 100);
    }
}
