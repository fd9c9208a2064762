/*
 * Drives the story dungeon chapter map. A chapter number and story data from the caller are
 * combined with the stored difficulty into a chapter id (chapter plus 100 per level). That id is
 * used to position, fill and lock the stage icons and to set the background, title and page label.
 * Horizontal drags past a threshold call the previous or next chapter actions registered by the
 * caller, and icon clicks pass through only for enabled stages. Difficulty is kept per user in
 * PlayerPrefs, and clear records with play type 1 decide which stages and levels are unlocked.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIStoryDungeonMap : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// The underlying values 0 and 1 become the hundreds offset of chapter ids, so chapter 3 on
    /// Hard is id 103.
    /// </summary>
    public enum LevelType
    {
        Easy,
        Hard,
        Count
    }

    private Action m_beforeChapterButton;
    private Action m_nextChapterButton;
    private Action m_refreshStoryNumber;
    /// <summary>
    /// Minimum absolute horizontal drag distance, summed over the whole gesture, that counts as a
    /// chapter swipe.
    /// </summary>
    [SerializeField] private float m_swipeSensitivity = 120.0f;
    /// <summary>
    /// Running sum of pointer deltas for the current drag; it is reset when a drag begins.
    /// </summary>
    private Vector2 m_swipeDelta;

    [SerializeField]
    private GameObject m_objectInformationView;

    [SerializeField]
    private Text m_textTitle;

    [SerializeField]
    private List<UIDungeonIcon> m_dungeonIcons;
    private Action<int> m_iconSelected;
    private Dictionary<string, Sprite> m_backgroundSpriteDict;
    private BattleStoryData m_data;
    /// <summary>
    /// Chapter number without the level offset; the offset is added wherever an id is needed.
    /// </summary>
    private int m_currentChapter;

    [SerializeField]
    private Image m_mapBackgroundImage;

    [SerializeField]
    private Text m_textPageNumber;
    [SerializeField]
    private Text m_textPageNumberShadow;

    [SerializeField]
    private UIMonsterCardDeckSortingUI m_levelUI;

    [SerializeField]
    private GameObject m_objectLevelSelection;

    [SerializeField]
    private Text m_textCurrentLevelType;
    [SerializeField]
    private Text m_textCurrentLevelTypeShadow;

    /// <summary>
    /// Mirrors the PlayerPrefs value and is overwritten from storage on each SetData.
    /// </summary>
    private LevelType m_currentLevelType;


    public void SetBeforeChapterButtonEvent(Action beforeChapterButton)
    {
        m_beforeChapterButton = beforeChapterButton;
    }

    public void SetNextChapterButtonEvent(Action nextChapterButton)
    {
        m_nextChapterButton = nextChapterButton;
    }

    public void SetRefreshStoryNumber(Action refreshStoryNumber)
    {
        m_refreshStoryNumber = refreshStoryNumber;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_swipeDelta = eventData.delta;
    }

    public void OnDrag(PointerEventData eventData)
    {
        m_swipeDelta += eventData.delta;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        m_swipeDelta += eventData.delta;

        // Negative x means a leftward swipe, which advances to the next chapter. For example, a
        // summed delta of -150 with sensitivity 120 calls the next-chapter action, while -100 does
        // nothing.
        bool isLeft = m_swipeDelta.x < 0;

        if (Mathf.Abs(m_swipeDelta.x) >= m_swipeSensitivity)
        {
            if (isLeft)
            {
                m_nextChapterButton();
            }
            else
            {
                m_beforeChapterButton();
            }
        }
    }
    
    /// <summary>
    /// Returns true when it handled the back press by closing the information view, so the caller
    /// should not handle it further.
    /// </summary>
    public bool OnBackPressed()
    {

        if (m_objectInformationView.activeSelf)
        {
            displayInformationView(false);
            return true;
        }

        return false;
    }

    public void Display(bool display)
    {
        this.gameObject.SetActive(display);
    }

    /// <summary>
    /// Gives each icon its zero-based index; it must run before icons can report a selection.
    /// </summary>
    public void Initialize(Action<int> selected)
    {
        m_iconSelected = selected;
        for (int i = 0; i < m_dungeonIcons.Count; ++i)
        {
            m_dungeonIcons[i].Initialize(i);
        }
    }

    /// <summary>
    /// Rebuilds the map for the stored chapter and data, recomputing the unlock state from the
    /// current clear records.
    /// </summary>
    public void Refresh()
    {
        const int storyPlayTypeIndex = 1; // 1 is story play type index

        List<DungeonClearInfo> clearInfos = TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos.FindAll((clearInfo) => (long)clearInfo.playType == storyPlayTypeIndex);

        // For example, chapter 4 on Hard gives id 104.
        int currentChapterDataId = m_currentChapter + (int)m_currentLevelType * 100;
        // The first chapter of a level is always open. Any other chapter needs stage 10 of the
        // preceding chapter id cleared, so id 104 requires a clear of chapter 103 stage 10.
        bool allowFloor = m_currentChapter % 100 == 1 || (null != clearInfos.Find((info) => (long)info.chapter == currentChapterDataId - 1 && info.stage == 10));

        SetData(m_currentChapter, m_data, allowFloor, clearInfos);
    }

    /// <summary>
    /// When allowFloor is false, every existing stage is shown locked. clearInfos is expected to be
    /// already filtered to the story play type.
    /// </summary>
    public void SetData(int chapterNumber, BattleStoryData data, bool allowFloor, List<DungeonClearInfo> clearInfos)
    {
        m_currentChapter = chapterNumber;
        m_data = data;
        // Loads the stored level before the offset below is added, so the ids match the saved
        // difficulty.
        loadCurrentLevel();
        chapterNumber += (int)m_currentLevelType * 100;

        // Reapplies the loaded level to the buttons and label without firing the refresh callback.
        changeLevelType(m_currentLevelType, false);
        
        setTitle(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(data.chapter_name));

        ChapterPositionData chapterPositionData = TMonoSingleton<LogicDataManager>.Instance.ChapterPositionDataStorage.ChapterPositionDataDict[data.chapter_background];

        setDungeonIconPosition(chapterPositionData);

        m_mapBackgroundImage.sprite = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<Sprite>("chapterbackground", data.chapter_background.ToString());
        setDungeonIcons(data, chapterNumber, allowFloor, clearInfos);

        // Strips the level offset so the page label shows the chapter within its level; id 104
        // shows 4 / 10.
        setPageDots(chapterNumber % 100);
    }

    private void setDungeonIconPosition(ChapterPositionData chapterPositionData)
    {
        foreach(var positionKVP in chapterPositionData.stagePositionDataDic)
        {
            // Position keys are one-based stage numbers; keys larger than the icon list are
            // ignored.
            int iconIndex = positionKVP.Key - 1;
            if (iconIndex < m_dungeonIcons.Count)
            {
                m_dungeonIcons[iconIndex].SetPosition(positionKVP.Value);
            }
        }
    }
    
    public void OnClickInformationButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        displayInformationView(true);
    }

    public void OnClickInformationViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        displayInformationView(false);
    }

    private void displayInformationView(bool display)
    {
        m_objectInformationView.gameObject.SetActive(display);
    }

    private void setTitle(string title)
    {
        m_textTitle.text = title;
    }
    
    /// <summary>
    /// Icon index i shows stage i+1, with stage 10 marked as boss and stage 5 as middle boss.
    /// Stages absent from the data are cleared from their icons.
    /// </summary>
    private void setDungeonIcons(BattleStoryData data, int chapterNumber, bool allowFloor, List<DungeonClearInfo> clearInfos)
    {
        for (int index = 0; index < m_dungeonIcons.Count; ++index)
        {
            int number = index + 1;
            bool isBoss = 10 == number;
            bool isMiddleBoss = 5 == number;
            if(allowFloor)
            {
                if (data.stageList.ContainsKey(number))
                {

                    // The last argument marks whether this stage itself is cleared in this chapter
                    // id.
                    m_dungeonIcons[index].SetView(data.stageList[number], chapterNumber, number, isBoss, isMiddleBoss, null != clearInfos.Find(info => (long)info.chapter == chapterNumber && (long)info.stage == number));

                    // Here index equals the previous stage number, so stage n stays enabled only
                    // if stage n-1 of the same chapter id is cleared. Stage 1 is always enabled
                    // when the chapter is open.
                    if (number != 1 && null == clearInfos.Find(info => (long)info.chapter == chapterNumber && (long)info.stage == index))
                    {
                        m_dungeonIcons[index].DisableView();
                    }
                }
                else
                {
                    m_dungeonIcons[index].ClearView();
                }
            }
            else
            {
                // In a locked chapter, existing stages are shown but disabled and never marked
                // cleared.
                if(data.stageList.ContainsKey(number))
                {
                    m_dungeonIcons[index].SetView(data.stageList[number], chapterNumber, number, isBoss, isMiddleBoss, false);
                    m_dungeonIcons[index].DisableView();
                }
                else
                {
                    m_dungeonIcons[index].ClearView();
                }
            }
        }
    }

    /// <summary>
    /// roomNumber is one-based. If the stage is missing from the data or its icon is disabled, a
    /// notice is shown instead of calling the selection callback. Nothing happens when no callback
    /// was given to Initialize.
    /// </summary>
    public void Selected(int roomNumber)
    {
        if (null != m_iconSelected)
        {
            if (m_data.stageList.ContainsKey(roomNumber) && m_dungeonIcons[roomNumber-1].IsEnable)
            {
                m_iconSelected(roomNumber);
            }
            else
            {
                TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_storybattledisablestageselected"));
            }
        }
    }
    
    public void PlayAnimations()
    {
        for(int index = 0; index < m_dungeonIcons.Count; ++index)
        {
            m_dungeonIcons[index].PlayFlagAnimation();
            m_dungeonIcons[index].PlayOpenStageAnimation();
        }
    }

    private void setPageDots(int number)
    {
        // The page total is fixed at 10 chapters per level.
        string pageNumberText = string.Format("{0} / {1}", number, 10);
        m_textPageNumber.text = pageNumberText;
        m_textPageNumberShadow.text = pageNumberText;
    }

    public LevelType GetCurrentLevelType()
    {
        return m_currentLevelType;
    }

    public void OnClickChangeLevelButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_objectLevelSelection.SetActive(true);
    }

    public void OnClickLevelTypeButton(int levelTypeIndex)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        LevelTypeButtonChanged(levelTypeIndex);

        m_objectLevelSelection.SetActive(false);
    }

    /// <summary>
    /// On success the new level is saved before Refresh runs. This order matters because Refresh
    /// reaches SetData, which reloads the level from PlayerPrefs.
    /// </summary>
    public void LevelTypeButtonChanged(int levelTypeIndex)
    {
        if(checkCanSelectThisLevel(levelTypeIndex))
        {
            changeLevelType((LevelType)levelTypeIndex);

            Refresh();
        }
        else
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_clearbeforelevelfirst"));
        }
    }

    /// <summary>
    /// Each change is written to PlayerPrefs immediately. sendEvent lets SetData reapply the level
    /// without calling the story-number refresh action.
    /// </summary>
    private void changeLevelType(LevelType type, bool sendEvent = true)
    {
        m_currentLevelType = type;
        m_levelUI.SetButtonBackground((int)type);

        saveCurrentLevel();
        setCurrentLevelTypeText(type);

        if (sendEvent && null != m_refreshStoryNumber)
        {
            m_refreshStoryNumber();
        }
    }

    /// <summary>
    /// Any id of 100 or below is always selectable. A higher level requires stage 10 of the last
    /// chapter of the level below to be cleared. For chapter 3 on Hard the id is 103, and 103 - 100
    /// - 3 + 10 = 10, so chapter 10 stage 10 on Easy must be cleared.
    /// </summary>
    private bool checkCanSelectThisLevel(int levelIndex)
    {
        int currentLevelChapter = m_currentChapter + levelIndex * 100;

        const int storyDungeonPlayTypeIndex = 1; // 1 is story play type index
        if(currentLevelChapter <= 100)
        {
            return true;
        }
        else
        {
            List<DungeonClearInfo> clearInfos = TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos.FindAll((clearInfo) => (long)clearInfo.playType == storyDungeonPlayTypeIndex);
            int beforeLevelLastChapter = currentLevelChapter - 100 - (currentLevelChapter % 100) + 10;
            return null != clearInfos.Find((info) => (long)info.chapter == beforeLevelLastChapter && info.stage == 10);
        }
    }

    private void setCurrentLevelTypeText(LevelType type)
    {
        // The string keys are one-based: Easy reads static_storydungeonlevel_1 and Hard reads
        // static_storydungeonlevel_2.
        string levelText = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(string.Format("static_storydungeonlevel_{0}", ((int)type) + 1));
        m_textCurrentLevelType.text = levelText;
        m_textCurrentLevelTypeShadow.text = levelText;
    }

    public void OnClickDisableLevelSelectionButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_objectLevelSelection.SetActive(false);
    }

    private void loadCurrentLevel()
    {        
        // The key includes the user uid so each account keeps its own difficulty; it defaults to
        // Easy when nothing is stored.
        m_currentLevelType = (LevelType)PlayerPrefs.GetInt(string.Format("storydungeonlevelselection_{0}", TMonoSingleton<UserManager>.Instance.UserProperty.uid), (int)LevelType.Easy);
    }

    private void saveCurrentLevel()
    {
        PlayerPrefs.SetInt(string.Format("storydungeonlevelselection_{0}", TMonoSingleton<UserManager>.Instance.UserProperty.uid), (int)m_currentLevelType);
    }
}
