/*
 * Shows the guild ranking panel. A header holds the player's guild emblem, level, weekly rank and
 * total rank. Below it is a list of ranking cells paged five ranks at a time up to rank 50.
 * Changing mode or page calls requestRankDataList, which asks RankingManager for the rank range
 * and then asks SocialManager for those guilds' data. Only after both succeed does it store the
 * new window in m_currentRankStart/m_currentRankEnd and redraw the cells and paging controls. The
 * cells read RankingManager.RankingDict and SocialManager.GuildInfoDict, which those requests
 * fill.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using WelriMex.Logic;
public class UIGuildRankingView : MonoBehaviour
{
    /// <summary>
    /// Values are cast to int for the sorting buttons and for the menu label key. Count sits after
    /// the four real modes; GetCurrentGuildRankingType does not list it, so it falls back to
    /// all-time.
    /// </summary>
    public enum UIRankingType
    {
        Weekly = 0,
        Weekly_MyGuild,

        Total,
        Total_MyGuild,

        Count
    }
    
    /// <summary>
    /// Pages hold five ranks, so a page start is clamped to 1..46 and its end to 5..50.
    /// </summary>
    const int maxDisplayingRank = 50;

    [SerializeField] private Image m_imageEmblem;
    [SerializeField] private Text m_textMyGuildName;
    [SerializeField] private Text m_textMyGuildNameShadow;
    [SerializeField] private Text m_textMyGuildWeeklyRankDescription;
    [SerializeField] private Text m_textMyGuildTotalRankDescription;

    [SerializeField] private List<UIGuildRankingCell> m_cells;

    [SerializeField] private Text m_textCurrentPage;
    [SerializeField] private Image m_imageLeftArrowButton;
    [SerializeField] private Image m_imageRightArrowButton;
    [SerializeField] private GameObject m_objectBottomPageTools;

    [SerializeField] private UIMonsterCardDeckSortingUI m_sortingUI;
    [SerializeField] private GameObject m_rankingListObject;
    [SerializeField] private Text m_textCurrentRankingType;
    [SerializeField] private Text m_textCurrentRankingTypeShadow;

    private UIRankingType m_currentRankingType = UIRankingType.Weekly;

    /// <summary>
    /// Window of ranks on screen. Requests change it only when they succeed; changeRankingType sets
    /// it directly before it requests.
    /// </summary>
    private int m_currentRankStart = 1;
    private int m_currentRankEnd = 5;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    /// <summary>
    /// Starts on the weekly list at ranks 1..5. changeRankingType sets the same window again and
    /// issues the request, then the header is filled from cached guild and rank data.
    /// </summary>
    public void Reset()
    {
        m_currentRankStart = 1;
        m_currentRankEnd = 5;

        changeRankingType(UIRankingType.Weekly);

        setUserGuildInformation();
    }

    /// <summary>
    /// Leaves the header untouched when the player has no guild. The guild's emblem id must be a
    /// key in the emblem table.
    /// </summary>
    private void setUserGuildInformation()
    {
        GuildInfo guildInfo = SocialManager.Instance.MyGuildInfo;

        if(null != guildInfo)
        {
            setEmblemIcon(CommonDCUILogic.GetGuildEmblemIcon(LogicDataManager.Instance.GuildEmblemDataStorage.GuildEmblemDataDict[(int)guildInfo.emblem].resource));

            int level = CommonDCUILogic.CalculateGuildLevel(guildInfo.point);
            string nameString = string.Format("<color=#FDBD04>Lv.{0}</color> {1}", level, guildInfo.name);
            setGuildName(nameString);

            // A rank of 0 means unranked and shows the nothing-rank text. Otherwise the weekly
            // line uses point_weekly and the total line uses point.
            if(0 != RankingManager.Instance.GuildWeeklyMyRanking)
            {
                string descriptionString = string.Format(
                    "{0} : {1}{2}\n<color=#F5C903>{3}{4}</color>",
                    LogicDataManager.Instance.StringBagStorage.GetString("static_weekly"),
                    guildInfo.point_weekly,
                    LogicDataManager.Instance.StringBagStorage.GetString("static_scoreunit"),
                    RankingManager.Instance.GuildWeeklyMyRanking,
                    LogicDataManager.Instance.StringBagStorage.GetString("static_rankingunit")
                    );
                setGuildWeeklyRankingInformation(descriptionString);
            }
            else
            {
                setGuildWeeklyRankingInformation(LogicDataManager.Instance.StringBagStorage.GetString("static_nothingrank"));
            }

            if (0 != RankingManager.Instance.GuildTotalMyRanking)
            {
                string descriptionString = string.Format(
                    "{0} : {1}{2}\n<color=#5B3102>{3}{4}</color>",
                    LogicDataManager.Instance.StringBagStorage.GetString("static_total"),
                    guildInfo.point,
                    LogicDataManager.Instance.StringBagStorage.GetString("static_scoreunit"),
                    RankingManager.Instance.GuildTotalMyRanking,
                    LogicDataManager.Instance.StringBagStorage.GetString("static_rankingunit")
                    );
                setGuildTotalRankingInformation(descriptionString);
            }
            else
            {
                setGuildTotalRankingInformation(LogicDataManager.Instance.StringBagStorage.GetString("static_nothingrank"));
            }
        }
    }

    private void setEmblemIcon(Sprite sprite)
    {
        m_imageEmblem.EnableSprite(sprite);
    }

    /// <summary>
    /// The text and its shadow copy always carry the same string.
    /// </summary>
    private void setGuildName(string name)
    {
        m_textMyGuildName.text = name;
        m_textMyGuildNameShadow.text = name;
    }

    private void setGuildWeeklyRankingInformation(string text)
    {
        m_textMyGuildWeeklyRankDescription.text = text;
    }

    private void setGuildTotalRankingInformation(string text)
    {
        m_textMyGuildTotalRankDescription.text = text;
    }

    /// <summary>
    /// Moves the window five ranks forward, e.g. 1..5 to 6..10 or 41..45 to 46..50. Once the end
    /// reaches 50 it only shows the last-page message. The window changes only if the request
    /// succeeds.
    /// </summary>
    public void DisplayNextRank()
    {
        if (m_currentRankEnd >= maxDisplayingRank)
        {
            UIDescriptionText descriptionText = TMonoSingleton<UIDescriptionText>.Instance;
            descriptionText.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_lastpage"));
            return;
        }

        int nextStart = Mathf.Clamp(m_currentRankStart + 5, 1, maxDisplayingRank - 4);
        int nextEnd = Mathf.Clamp(m_currentRankEnd + 5, 5, maxDisplayingRank);

        requestRankDataList(nextStart, nextEnd);
    }

    /// <summary>
    /// Moves five ranks back, e.g. 6..10 to 1..5; a my-guild window 3..7 clamps to 1..5. At start 1
    /// it only shows the first-page message.
    /// </summary>
    public void DisplayBeforeRank()
    {
        if (m_currentRankStart <= 1)
        {
            UIDescriptionText descriptionText = TMonoSingleton<UIDescriptionText>.Instance;
            descriptionText.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_firstpage"));
            return;
        }

        int prevStart = Mathf.Clamp(m_currentRankStart - 5, 1, maxDisplayingRank - 4);
        int prevEnd = Mathf.Clamp(m_currentRankEnd - 5, 5, maxDisplayingRank);

        requestRankDataList(prevStart, prevEnd);
    }

    /// <summary>
    /// Weekly modes map to the weekly list. Total modes, and any other value, map to all-time.
    /// </summary>
    private GuildRankingType GetCurrentGuildRankingType()
    {
        GuildRankingType guildRankingType = GuildRankingType.kAlltime;

        switch(m_currentRankingType)
        {
            case UIRankingType.Total:
            case UIRankingType.Total_MyGuild:
                guildRankingType = GuildRankingType.kAlltime;
                break;
            case UIRankingType.Weekly:
            case UIRankingType.Weekly_MyGuild:
                guildRankingType = GuildRankingType.kWeekly;
                break;
        }

        return guildRankingType;
    }

    /// <summary>
    /// Clamps again, so a my-guild window far down the list is pulled into range: 98..102 becomes
    /// 46..50. isMyRank and rankingType are fixed now, before the asynchronous callback runs.
    /// </summary>
    private void requestRankDataList(int start, int end)
    {
        start = Mathf.Clamp(start, 1, maxDisplayingRank - 4);
        end = Mathf.Clamp(end, 5, maxDisplayingRank);

        bool isMyRank = (m_currentRankingType == UIRankingType.Total_MyGuild ||
            m_currentRankingType == UIRankingType.Weekly_MyGuild);

        GuildRankingType guildRankingType = GetCurrentGuildRankingType();
        RankingManager.RankingType rankingType = guildRankingType == GuildRankingType.kAlltime ? RankingManager.RankingType.GuildRanking_Total : RankingManager.RankingType.GuildRanking_Weekly;

        RankingManager.Instance.RequestGuildRanking(guildRankingType, start, end, requestRankingError =>
        {
            // A null or empty error string means success.
            if (string.IsNullOrEmpty(requestRankingError))
            {
                List<ulong> requestRequestList = new List<ulong>();
                // Collects uids for consecutive ranks from start and stops at the first missing
                // rank. For example, if only ranks 1..3 exist in a 1..5 request, it collects three
                // uids.
                for (long i = start; i <= end; i++)
                {
                    if (RankingManager.Instance.RankingDict[rankingType].ContainsKey(i))
                    {
                        requestRequestList.Add(RankingManager.Instance.RankingDict[rankingType][i].uid);
                    }
                    else
                    {
                        break;
                    }
                }

                // Guild details are fetched first so updateCell can find each ranked guild in
                // GuildInfoDict. With no ranks at all the window is still stored and every cell is
                // hidden.
                if (requestRequestList.Count > 0)
                {
                    SocialManager.Instance.RequestGuildData(requestRequestList, error =>
                    {
                        if (string.IsNullOrEmpty(error))
                        {
                            SetCurrentRankingNumberAndUpdateRankingData(rankingType, start, end, isMyRank);
                        }
                        else
                        {
                            UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildData failed...\n(type: {0})", error), false, null, null, false);
                        }
                    }
                    , true);
                }
                else
                {
                    SetCurrentRankingNumberAndUpdateRankingData(rankingType, start, end, isMyRank);
                }
            }
            else if (requestRankingError == "Empty data.")
            {
                // The "Empty data." reply keeps the current window and only shows a message. Other
                // errors raise an alert and also leave the window as it was.
                UIDescriptionText descriptionText = TMonoSingleton<UIDescriptionText>.Instance;
                descriptionText.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_lastrankingdata"));
            }
            else
            {
                UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildRanking failed...\n(type: {0})", requestRankingError), false, null, null, false);
            }
        });
    }

    /// <summary>
    /// The fields are set before drawing because updateCell and the page label read them.
    /// </summary>
    private void SetCurrentRankingNumberAndUpdateRankingData(RankingManager.RankingType rankingType, int start, int end, bool isMyRank)
    {
        m_currentRankStart = start;
        m_currentRankEnd = end;
        updateRankingData(rankingType, isMyRank);
    }

    private void updateRankingData(RankingManager.RankingType rankingType, bool isMyRank = false)
    {
        updateCell(rankingType);

        // Arrow colours are left unchanged in my-guild mode, where the page tools are hidden. Grey
        // marks the first page (start 1) or the last page (end 50).
        if(false == isMyRank)
        {
            m_imageLeftArrowButton.color = (m_currentRankStart > 1) ? Color.white : Color.gray;
            m_imageRightArrowButton.color = (m_currentRankEnd < maxDisplayingRank) ? Color.white : Color.gray;
        }

        m_objectBottomPageTools.SetActive(false == isMyRank);

        // Page number is start / 5 + 1 with integer division: start 1 gives 1, 6 gives 2, 46 gives
        // 10. A my-guild window starting at 3 reads page 1.
        string pageString = string.Format("{0} {1}", (m_currentRankStart / 5) + 1, LogicDataManager.Instance.StringBagStorage.GetString("static_page"));
        m_textCurrentPage.text = pageString;
    }

    /// <summary>
    /// Cell i shows rank m_currentRankStart + i. A cell is hidden when that rank is not in the
    /// ranking data or its guild is not in GuildInfoDict.
    /// </summary>
    private void updateCell(RankingManager.RankingType rankingType)
    {
        Dictionary<long, RankingInfo> rankingInfoDictionary = RankingManager.Instance.RankingDict[rankingType];

        for (int i = 0; i < m_cells.Count; i++)
        {
            long rank = m_currentRankStart + i;
            if (rankingInfoDictionary.ContainsKey(rank))
            {
                if (SocialManager.Instance.GuildInfoDict.ContainsKey(rankingInfoDictionary[rank].uid))
                {
                    m_cells[i].SetGuildInfo(rankingInfoDictionary[rank], SocialManager.Instance.GuildInfoDict[rankingInfoDictionary[rank].uid]);
                    m_cells[i].gameObject.SetActive(true);
                }
                else
                {
                    m_cells[i].gameObject.SetActive(false);
                }
            }
            else
            {
                m_cells[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Full lists restart at 1..5. My-guild modes centre five ranks on the guild's own rank: rank
    /// 10 gives 8..12, and rank 1 gives 1..5 after clamping.
    /// </summary>
    private void changeRankingType(UIRankingType type)
    {
        if (type == UIRankingType.Total || type == UIRankingType.Weekly)
        {
            m_currentRankStart = 1;
            m_currentRankEnd = 5;
        }
        else if (type == UIRankingType.Total_MyGuild)
        {
            if (RankingManager.Instance.GuildTotalMyRanking != 0)
            {
                int myRank = (int)RankingManager.Instance.GuildTotalMyRanking;
                m_currentRankStart = Mathf.Clamp(myRank - 2, 1, int.MaxValue - 4);
                m_currentRankEnd = Mathf.Clamp(myRank + 2, 5, int.MaxValue);
            }
            else
            {
                // Rank 0 means unranked: the mode falls back to the matching full list and keeps
                // whatever window was already set.
                UIDescriptionText descriptionText = TMonoSingleton<UIDescriptionText>.Instance;
                descriptionText.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("static_nothingrank"));

                type = UIRankingType.Total;
            }
        }
        else if (type == UIRankingType.Weekly_MyGuild)
        {
            if (RankingManager.Instance.GuildWeeklyMyRanking != 0)
            {
                int myRank = (int)RankingManager.Instance.GuildWeeklyMyRanking;
                m_currentRankStart = Mathf.Clamp(myRank - 2, 1, int.MaxValue - 4);
                m_currentRankEnd = Mathf.Clamp(myRank + 2, 5, int.MaxValue);
            }
            else
            {
                UIDescriptionText descriptionText = TMonoSingleton<UIDescriptionText>.Instance;
                descriptionText.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("static_nothingrank"));

                type = UIRankingType.Weekly;
            }
        }

        // The possibly changed type is stored before the label, the selector highlight and the
        // request use it.
        m_currentRankingType = type;

        setCurrentRankingTypeText(type);
        m_sortingUI.SetButtonBackground((int)type);

        requestRankDataList(m_currentRankStart, m_currentRankEnd);
    }

    private void setCurrentRankingTypeText(UIRankingType type)
    {
        // Label keys are numbered from 1: Weekly uses menu1, Weekly_MyGuild menu2, Total menu3 and
        // Total_MyGuild menu4.
        string typeName = LogicDataManager.Instance.StringBagStorage.GetString(string.Format("static_guildrankingmenu{0}", (int)type + 1));
        m_textCurrentRankingType.text = typeName;
        m_textCurrentRankingTypeShadow.text = typeName;
    }

    #region UI Event
    /// <summary>
    /// Opens the ranking type list; choosing an entry or the dismiss button closes it.
    /// </summary>
    public void OnClickRankingTypeButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);

        m_rankingListObject.SetActive(true);
    }

    /// <summary>
    /// The button's index is cast straight to UIRankingType, so it must be 0..3 in enum order.
    /// </summary>
    public void OnSelectRankingTypeButton(int rankingTypeIndex)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);

        changeRankingType((UIRankingType)rankingTypeIndex);
        m_rankingListObject.SetActive(false);
    }

    /// <summary>
    /// Closes the type list without changing the mode.
    /// </summary>
    public void OnClickDisableSortingModeButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);

        m_rankingListObject.SetActive(false);
    }

    public void OnClickRankingRewardInformationButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);

        // Opens the reward popup with the guild rank description text.
        UIManager.Instance.PopupController.DisplayRankingRewardPopup(2, LogicDataManager.Instance.StringBagStorage.GetString("static_guildrankdescription"));
    }
    #endregion
}
