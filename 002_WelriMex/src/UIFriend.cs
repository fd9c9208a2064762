/*
 * Drives a three-tab friends screen: the friend list, a player search with recommended players,
 * and incoming requests waiting to be accepted. Tabs are chosen through OnClickTab, which for the
 * list and accept tabs first asks SocialManager for fresh friend data and only switches the
 * TabView when the reply arrives; the TabChanged event then calls ChangeTab, which rebuilds that
 * tab from UserManager's FriendBag and SocialManager's PlayerDict. Initialize has to run before
 * any refresh, because it creates the two scroll views the list and accept tabs write to. Server
 * requests answer through error-string callbacks, after which the affected view is rebuilt or an
 * alert popup is shown.
 */
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFriend : UIBase
{
    /// <summary>
    /// Values are cast to and from TabView indices and Display's int type, so their order has to
    /// match the order of the tabs in the TabView.
    /// </summary>
    public enum TabType
    {
        List,
        AddFriend,
        AcceptFriend,

        Count
    }

    [SerializeField]
    private TabView m_tabView = null;

    [SerializeField]
    private Text m_textFriendPoint = null;
    [SerializeField]
    private Text m_textFriendPointShadow = null;
    [SerializeField]
    private GameObject m_objectNumberOfFriends = null;
    [SerializeField]
    private Text m_textNumberOfFriends = null;
    [SerializeField]
    private Text m_textNumberOfFriendsShadow = null;
    /// <summary>
    /// Enabled only while at least one incoming request is waiting; see
    /// checkShouldEnableTabNewMark.
    /// </summary>
    [SerializeField]
    private Image m_imageWaitAcceptFriendNewMark = null;
    [SerializeField]
    private Text m_textWaitAcceptFriendCount = null;
    [SerializeField]
    private GameObject m_objectAllSendFriendPoints = null;
    [SerializeField]
    private GameObject m_objectRefreshRecommendFriendsButton = null;

    // List Contents
    [SerializeField]
    private GameObject m_objectFriendCellPrefab = null;
    [SerializeField]
    private ScrollRect m_scrollRectFriendList = null;
    [SerializeField]
    private GameObject m_objectNothingForFriendList = null;

    /// <summary>
    /// Created in initializeList; it calls onListCellIndexChanged to bind a cell object to a row,
    /// and its row count comes from m_realFriends through ChangeData.
    /// </summary>
    private VerticalReuseScrollView m_reuseScrollViewFriendList = null;
    /// <summary>
    /// Friends from FriendBag.GetRealFriends, sorted by refreshList; row indices handed out by the
    /// scroll view and by UIFriendCell callbacks index into this list.
    /// </summary>
    private List<FriendInfo> m_realFriends = null;

    // Search Players
    private PlayerInfo m_searchedPlayerInfo = null;

    [SerializeField]
    private InputField m_inputField = null;
    [SerializeField]
    private UIRequestFriendCell m_searchedFriendCell = null;
    [SerializeField]
    private List<UIRequestFriendCell> m_recomendFriendCells = null;
    /// <summary>
    /// Stays null until the first recommendation reply; refreshSearchView uses null to decide
    /// between asking the server and reusing this list.
    /// </summary>
    private List<PlayerInfo> m_recommendFriendPlayerInfos = null;

    // Accept Friend Contents
    [SerializeField]
    private GameObject m_objectAcceptanceFriendCellPrefab = null;
    [SerializeField]
    private ScrollRect m_scrollRectAcceptance = null;
    [SerializeField]
    private GameObject m_objectNothing = null;

    private VerticalReuseScrollView m_reuseScrollViewAcceptance = null;
    /// <summary>
    /// Pending incoming requests in display order, filled and sorted by refreshAcceptance and read
    /// by index in onAcceptanceCellIndexChanged.
    /// </summary>
    private List<FriendInfo> m_waitAcceptanceFriends = null;

    // Friend point shop: a panel of this screen (it redraws this screen's friend points after a purchase).
    [SerializeField]
    private UIFriendShop m_friendShop = null;

    #region UIBase
    public override void Initialize()
    {
        // The scroll views are created before the TabChanged subscription and the TabView setup,
        // because ChangeTab, which TabChanged triggers, refreshes them.
        m_isInitialized = true;

        initializeList();
        initializeAcceptance();

        m_tabView.TabChanged += tabChanged;
        m_tabView.Initialize(true);
    }

    /// <summary>
    /// Rebuilds all three tabs, not only the visible one; the flag only resets the friend list's
    /// scroll position, while the accept list keeps its position.
    /// </summary>
    public void Refresh(bool scrollRectResetPosition = false)
	{
        refreshList(scrollRectResetPosition);
        refreshSearchView();
        refreshAcceptance();

        UpdateFriendPoint();
        updateNumberOfFriends();
        checkShouldEnableTabNewMark();
    }
	
    public override void Dispose()
    {
        // Removes the handler added in Initialize so the TabView stops calling ChangeTab on this
        // screen.
        m_tabView.TabChanged -= tabChanged;
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        // type is a TabType value passed as an int; the request mark is updated from FriendBag
        // before the tab switch and its server request.
        base.Display(type);

        checkShouldEnableTabNewMark();

        ChangeScreen((TabType)type);
    }

    public override void Close()
    {
        gameObject.SetActive(false);

        SendClosedEvent();
    }

    public override bool OnBackPressed()
    {
        // While the shop panel is open, back goes to the shop first; if the shop does not handle
        // it the panel is hidden, and in both cases true is returned so this screen stays open.
        if (m_friendShop.gameObject.activeSelf)
        {
            if (!m_friendShop.OnBackPressed())
            {
                m_friendShop.gameObject.SetActive(false);
            }
            return true;
        }
        return base.OnBackPressed();
    }

    public void OnClickFriendShopButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_friendShop.gameObject.SetActive(true);
        m_friendShop.Refresh();
    }

    public override UIType GetUIType()
    {
        return UIType.kFriend;
    }

    /// <summary>
    /// Stores the tab with UIManager as the current screen type, then goes through OnClickTab so
    /// the list and accept tabs fetch data before showing.
    /// </summary>
    public void ChangeScreen(TabType type)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_pagePop));

        UIManager.Instance.ChangeCurrentUIScreenType((int)type);

        OnClickTab((int)type);
    }
    #endregion

    private void tabChanged(int tabIndex, bool refresh)
    {
        TabType type = (TabType)tabIndex;

        ChangeTab(type);
    }

    public void OnClickTab(int tabIndex)
    {
        TabType type = (TabType)tabIndex;
        // The list and accept tabs switch inside the RequestFriendData callback, so the change
        // happens when the reply arrives, and it happens whether or not error is empty; the search
        // tab switches at once.
        if (type == TabType.List || type == TabType.AcceptFriend)
        {
            SocialManager.Instance.RequestFriendData((string error) => {
                m_tabView.Tab(tabIndex);
            });
        }
        else if(type == TabType.AddFriend)
        {
            m_tabView.Tab(tabIndex);
        }
    }

    public void RefreshCurrentTab()
    {
        // Passes the active index straight to Tab, skipping OnClickTab and its data request.
        m_tabView.Tab(m_tabView.CurrentActiveTabIndex);
    }

    public void ChangeTab(TabType type)
    {
        // The list and accept tabs reset their scroll position on every switch; the search tab
        // keeps its searched player and cached recommendations.
        switch (type)
        {
            case TabType.List:
                refreshList(true);
                break;

            case TabType.AddFriend:
                refreshSearchView();
                break;

            case TabType.AcceptFriend:
                refreshAcceptance(true);
                break;
        }

        // Header widgets follow the tab: the friend count on List and AddFriend, send-all on List
        // only, and the recommendation refresh button on AddFriend only.
        m_objectNumberOfFriends.SetActive(type == TabType.List || type == TabType.AddFriend);
        m_objectAllSendFriendPoints.SetActive(type == TabType.List);
        m_objectRefreshRecommendFriendsButton.SetActive(type == TabType.AddFriend);
    }


    #region ClickEvents
    public void OnClickMainViewCloseButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        Close();
    }

	public void UpdateFriendPoint()
    {
        int currentFriendPoint = UserManager.Instance.FriendPoint;
        int maxFriendPoint = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.fp_max;
        // For example, 35 points with fp_max 100 shows 35 followed by a colored /100; the same
        // string goes to the text and its shadow.
        string friendPointString = string.Format("{0}<color=#F9B402FF>/{1}</color>", currentFriendPoint, maxFriendPoint);

        m_textFriendPoint.text = friendPointString;
        m_textFriendPointShadow.text = friendPointString;
    }

    private void updateNumberOfFriends()
    {
        // Counts m_realFriends as last loaded by refreshList, not FriendBag directly, so the
        // number only changes after a list refresh.
        int currentNumberOfFriends = m_realFriends.Count;
        int maxNumberOfFriends = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.friend_max;
        string numberOfFriendsString = string.Format("{0} / {1}", currentNumberOfFriends, maxNumberOfFriends);

        m_textNumberOfFriends.text = numberOfFriendsString;
        m_textNumberOfFriendsShadow.text = numberOfFriendsString;
    }

    private void checkShouldEnableTabNewMark()
    {
        // The clamp to 0..99 does not change the result of the > 0 test below; only whether any
        // request is waiting matters here.
        int waitAcceptFriendsCount = Mathf.Clamp(UserManager.Instance.FriendBag.GetWaitAcceptFriends().Count, 0, 99);

        m_imageWaitAcceptFriendNewMark.enabled = waitAcceptFriendsCount > 0 ? true : false;
    }

    public void OnClickAllSendFriendPointsButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Only friends whose last send time passes IsPossibleSendingFriendPoint are collected;
        // with none eligible a message is shown and no request is made.
        List<ulong> requestFriendPointTargetUidList = new List<ulong>();
        for (int i = 0; i < m_realFriends.Count; ++i)
        {
            if (SocialManager.Instance.IsPossibleSendingFriendPoint(TimeUtility.GetTimeFromTimestamp(m_realFriends[i].lastFriendPointSendTimestamp)))
            {
                requestFriendPointTargetUidList.Add(m_realFriends[i].friendUid);
            }
        }

        if (requestFriendPointTargetUidList.Count > 0)
        {
            reqeustSendFriendPointAll(requestFriendPointTargetUidList);
        }
        else
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_nofriendscansendfriendpoints"));
        }
    }

    /// <summary>
    /// Sends to the first uid and, on success, removes it and calls itself with the rest, so
    /// requests go one at a time in list order and the passed list is emptied as it goes. With
    /// three uids, three requests are made, and refreshList runs only after the third succeeds.
    /// </summary>
    private void reqeustSendFriendPointAll(List<ulong> targetUidList)
    {
        UIIndicator.Display(true);
        SocialManager.Instance.RequestFriendSendPoint(targetUidList[0], (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                targetUidList.RemoveAt(0);
                if (targetUidList.Count > 0)
                {
                    reqeustSendFriendPointAll(targetUidList);
                }
                else
                {
                    refreshList();
                }
                UIIndicator.Display(false);
            }
            else
            {
                // A failure ends the chain: uids not yet reached get no request and the list is
                // not refreshed.
                UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestFriendSendPoint failed...\n(type: {0})", error));
                UIIndicator.Display(false);
            }
        });
    }

    public void OnClickRefreshRecommendFriendsButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Fetches a new recommendation set even when one is cached, unlike refreshSearchView.
        requestRecommendFriends(null);
    }
    #endregion

    #region List Contents
    private void initializeList()
    {
        m_reuseScrollViewFriendList = new VerticalReuseScrollView(0, m_scrollRectFriendList, m_objectFriendCellPrefab, 92, onListCellIndexChanged, m_scrollRectFriendList.content);
    }

    private void refreshList(bool resetScrollPosition = false)
    {
        m_realFriends = UserManager.Instance.FriendBag.GetRealFriends();
        Dictionary<ulong, PlayerInfo> playerDict = SocialManager.Instance.PlayerDict;
        // Newest first by the PlayerDict entry's lastRequestTime: friend 2's time is compared to
        // friend 1's, so a later time sorts ahead. Every friend uid has to be in PlayerDict, since
        // the Dictionary indexer throws KeyNotFoundException for a missing key.
        m_realFriends.Sort((FriendInfo friendInfo1, FriendInfo friendInfo2) =>
        {
            return playerDict[friendInfo2.friendUid].lastRequestTime.CompareTo(playerDict[friendInfo1.friendUid].lastRequestTime);
        });

        m_reuseScrollViewFriendList.ChangeData(m_realFriends.Count);
        if (resetScrollPosition)
        {
            m_reuseScrollViewFriendList.ResetPosition();
        }
        else
        {
            m_reuseScrollViewFriendList.Refresh();
        }

        // The empty-list placeholder shows only when there are no friends.
        m_objectNothingForFriendList.SetActive(m_realFriends.Count == 0);

        UpdateFriendPoint();
        updateNumberOfFriends();
    }

    private void onListCellIndexChanged(int index, GameObject cellObject)
    {
        // Handlers and the send button state are set on every bind, so a cell never keeps the
        // state of a row it showed before.
        UIFriendCell cell = cellObject.GetComponent<UIFriendCell>();

        cell.SetCell(index, SocialManager.Instance.PlayerDict[m_realFriends[index].friendUid]);
        cell.SetSendFriendPointEvent(onSelectedSendFriendPointButton);
        cell.SetDeleteFriendEvent(onSelectedDeleteFriendButton);
        cell.SetSendFriendPointButton(SocialManager.Instance.IsPossibleSendingFriendPoint(TimeUtility.GetTimeFromTimestamp(m_realFriends[index].lastFriendPointSendTimestamp)));
    }

    private void onSelectedSendFriendPointButton(int index, PlayerInfo playerInfo)
    {
        // Eligibility is checked again on click because time has passed since the cell was bound;
        // index refers to m_realFriends as of that bind.
        DateTime latestPointSendTime = TimeUtility.GetTimeFromTimestamp(m_realFriends[index].lastFriendPointSendTimestamp);
        if (SocialManager.Instance.IsPossibleSendingFriendPoint(latestPointSendTime))
        {
            SocialManager.Instance.RequestFriendSendPoint(m_realFriends[index].friendUid, (string error) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    refreshList();
                }
                else
                {
                    UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestFriendSendPoint failed...\n(type: {0})", error));
                }
            });
        }
        else
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_shouldrequesttomorrow"));
        }
    }

    private void onSelectedDeleteFriendButton(int index, PlayerInfo playerInfo)
    {
        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        // Only buttonIndex 1 of the confirmation popup sends the delete request; any other index
        // does nothing.
        popupViewDelegate.ButtonClicked += delegate (int buttonIndex)
        {
            if (buttonIndex == 1)
            {
                SocialManager.Instance.RequestDeleteFriend(playerInfo.uid, (string error) =>
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        refreshList();
                    }
                    else
                    {
                        UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestDeleteFriend failed...\n(type: {0})", error));
                    }
                });
            }
        };
        UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_deletefriendreally"), true, popupViewDelegate);
    }
    #endregion

    #region Search Contents
    private void refreshSearchView()
    {
        // The searched cell shows only while a search result is stored.
        m_searchedFriendCell.gameObject.SetActive(null != m_searchedPlayerInfo);

        // All recommended cells are hidden first; on the first visit they stay hidden until the
        // server reply fills them, later visits refill them from the cached list.
        disableAllRecommendFriendCells();
        if (null == m_recommendFriendPlayerInfos)
        {
            requestRecommendFriends();
        }
        else
        {
            updateRecommendFriendCells();
        }

        UpdateFriendPoint();
        updateNumberOfFriends();
    }

    private void disableAllRecommendFriendCells()
    {
        for (int i = 0; i < m_recomendFriendCells.Count; ++i)
        {
            m_recomendFriendCells[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// taskDone runs after the cells are updated; null means nothing extra runs.
    /// </summary>
    private void requestRecommendFriends(Action taskDone = null)
    {
        SocialManager.Instance.GetRecommendFriends((List<PlayerInfo> recommendFriendPlayerInfos) =>
        {
            m_recommendFriendPlayerInfos = recommendFriendPlayerInfos;
            updateRecommendFriendCells();
            if (null != taskDone)
            {
                taskDone();
            }
        });
    }

    private void updateRecommendFriendCells()
    {
        // Cells are filled in order from the recommendation list and cells past its end are
        // hidden; with five cells and three players, cells 0 to 2 show and 3 and 4 are hidden, and
        // players beyond the cell count are not shown.
        for (int i = 0; i < m_recomendFriendCells.Count; ++i)
        {
            if (i < m_recommendFriendPlayerInfos.Count)
            {
                m_recomendFriendCells[i].SetSendRequestFriendEvent(onSelectRecommendFriend);
                m_recomendFriendCells[i].SetCell(i, m_recommendFriendPlayerInfos[i]);

                FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(m_recommendFriendPlayerInfos[i].uid);
                // A pending outgoing request (kRequested) disables the request button.
                bool isWaitingFriend = null != friendInfo && friendInfo.state == (uint)FriendState.kRequested;
                m_recomendFriendCells[i].SetSendRequestFriendButton(!isWaitingFriend);

                m_recomendFriendCells[i].gameObject.SetActive(true);
            }
            else
            {
                m_recomendFriendCells[i].gameObject.SetActive(false);
            }
        }
    }

    private void onSelectRecommendFriend(int index, PlayerInfo playerInfo)
    {
        // Checks run in this order and the first match shows its message: already a friend, any
        // other friend record (shown as waiting for acceptance), own uid, friend limit reached,
        // request cooldown; only when all pass is a request sent.
        if (UserManager.Instance.FriendBag.IsFriend(playerInfo.uid))
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_alreadyfriend"));
        }
        else if (UserManager.Instance.FriendBag.HaveFriendInfo(playerInfo.uid))
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_waitfortagetuseraccept"));
        }
        else if(UserManager.Instance.UserProperty.uid== playerInfo.uid)
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_cannotrequestfriendme"));
        }
        else if (!UserManager.Instance.FriendBag.AllowAddNewFriend())
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_ismaxfriends"));
        }
        else if (!UserManager.Instance.FriendBag.AllowRequestFriend(playerInfo.uid))
        {
            // The remaining cooldown is shown in whole hours rounded up: now is UTC shifted by
            // time_offset hours, and truncating then adding one turns 5.4 hours into 6 and 0.2
            // into 1.
            int time_offset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
            DateTime now = DateTime.UtcNow.AddHours(time_offset);
            DateTime friendAvailableTime = UserManager.Instance.FriendBag.GetFriendAvailableTime(playerInfo.uid);
            double diffHours = (friendAvailableTime - now).TotalHours;

            UIDescriptionText.Instance.AddMessage(string.Format(LogicDataManager.Instance.StringBagStorage.GetString("message_friendnotavailable"), (int)diffHours + 1));
        }
        else
        {
            // The recommended cells are redrawn when the reply arrives, whatever error holds, so
            // their button state follows FriendBag afterwards.
            SocialManager.Instance.RequestFriendRequest(playerInfo.uid, (string error) =>
             {
                 updateRecommendFriendCells();
             });
        }
    }

    public void OnClickSearchButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        string targetNickname = m_inputField.text;
        // An empty box is rejected without a request.
        if (string.IsNullOrEmpty(targetNickname))
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_shouldinputtargetnickname"));
        }
        else
        {
            SocialManager.Instance.RequestFriendSearch(targetNickname, (ulong uid, string error) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    // The uid from the reply is used as a PlayerDict key, so the search response
                    // has to have added that player to PlayerDict.
                    m_searchedPlayerInfo = SocialManager.Instance.PlayerDict[uid];
                    m_searchedFriendCell.SetCell(0, m_searchedPlayerInfo);
                    m_searchedFriendCell.SetSendRequestFriendEvent(onSendRequestFriend);

                    FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(uid);
                    bool isWaitingFriend = null != friendInfo && friendInfo.state == (uint)FriendState.kRequested;
                    m_searchedFriendCell.SetSendRequestFriendButton(!isWaitingFriend);

                    // Now that m_searchedPlayerInfo is set, refreshSearchView makes the cell
                    // visible; it also redraws the recommendations.
                    refreshSearchView();
                }
                else if(error== "NotFoundFriendNickname")
                {
                    UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_cannotfindfriendname"));
                }
                else
                {
                    UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestFriendSearch failed...\n(type: {0})", error));
                }
            });
        }
    }

    private void onSendRequestFriend(int index, PlayerInfo playerInfo)
    {
        // Same checks as onSelectRecommendFriend except the existing-record check; a success
        // clears the search result, which hides its cell.
        if (UserManager.Instance.FriendBag.IsFriend(playerInfo.uid))
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_alreadyfriend"));
        }
        else if (UserManager.Instance.UserProperty.uid == playerInfo.uid)
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_cannotrequestfriendme"));
        }
        else if (!UserManager.Instance.FriendBag.AllowAddNewFriend())
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_ismaxfriends"));
        }
        else if (!UserManager.Instance.FriendBag.AllowRequestFriend(playerInfo.uid))
        {
            int time_offset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
            DateTime now = DateTime.UtcNow.AddHours(time_offset);
            DateTime friendAvailableTime = UserManager.Instance.FriendBag.GetFriendAvailableTime(playerInfo.uid);
            double diffHours = (friendAvailableTime - now).TotalHours;

            UIDescriptionText.Instance.AddMessage(string.Format(LogicDataManager.Instance.StringBagStorage.GetString("message_friendnotavailable"), (int)diffHours + 1));
        }
        else
        {
            SocialManager.Instance.RequestFriendRequest(playerInfo.uid, (string error) =>
             {
                 if (string.IsNullOrEmpty(error))
                 {
                     m_searchedPlayerInfo = null;
                     refreshSearchView();
                 }
                 else
                 {
                     UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestFriendSearch failed...\n(type: {0})", error));
                 }
             });
        }
    }
    #endregion

    #region Accept Contents
    private void initializeAcceptance()
    {
        // Set up like the friend list, but bound through onAcceptanceCellIndexChanged.
        m_reuseScrollViewAcceptance = new VerticalReuseScrollView(0, m_scrollRectAcceptance, m_objectAcceptanceFriendCellPrefab, 92, onAcceptanceCellIndexChanged, m_scrollRectAcceptance.content);
    }

    private void refreshAcceptance(bool resetScrollPosition = false)
    {
        m_waitAcceptanceFriends = UserManager.Instance.FriendBag.GetWaitAcceptFriends();
        Dictionary<ulong, PlayerInfo> playerDict = SocialManager.Instance.PlayerDict;
        // Newest lastRequestTime first, as in refreshList, but TryGetValue keeps a requester
        // missing from PlayerDict from throwing.
        m_waitAcceptanceFriends.Sort((FriendInfo friendInfo1, FriendInfo friendInfo2) =>
        {
            PlayerInfo playerInfo1, playerInfo2;
            bool has1 = playerDict.TryGetValue(friendInfo1.friendUid, out playerInfo1);
            bool has2 = playerDict.TryGetValue(friendInfo2.friendUid, out playerInfo2);
            // has2.CompareTo(has1) is -1 when only friendInfo1 is known, putting it first, 1 when
            // only friendInfo2 is known, and 0 when neither is.
            if (!has1 || !has2)
            {
                // Requesters missing from PlayerDict sort last; their rows are hidden on bind.
                return has2.CompareTo(has1);
            }
            return playerInfo2.lastRequestTime.CompareTo(playerInfo1.lastRequestTime);
        });

        m_reuseScrollViewAcceptance.ChangeData(m_waitAcceptanceFriends.Count);
        if (resetScrollPosition)
        {
            m_reuseScrollViewAcceptance.ResetPosition();
        }
        else
        {
            m_reuseScrollViewAcceptance.Refresh();
        }

        // The placeholder follows the full count, including rows that get hidden on bind.
        m_objectNothing.SetActive(m_waitAcceptanceFriends.Count == 0);

        UpdateFriendPoint();
    }

    private void onAcceptanceCellIndexChanged(int index, GameObject cellObject)
    {
        UIAcceptFriendCell cell = cellObject.GetComponent<UIAcceptFriendCell>();

        PlayerInfo friendPlayerInfo;
        // A requester missing from PlayerDict gets a hidden cell but still counts toward the row
        // total.
        if (SocialManager.Instance.PlayerDict.TryGetValue(m_waitAcceptanceFriends[index].friendUid, out friendPlayerInfo))
        {
            cell.SetCell(index, SocialManager.Instance.PlayerDict[m_waitAcceptanceFriends[index].friendUid]);
            cell.SetAcceptFriendEvent(onSelectedAcceptanceCell);
            cell.gameObject.SetActive(true);
        }
        else
        {
            cell.gameObject.SetActive(false);
        }
    }

    private void onSelectedAcceptanceCell(int index, bool accept, PlayerInfo playerInfo)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Only accepting is blocked by the friend limit; a decline is always sent.
        if (accept && !UserManager.Instance.FriendBag.AllowAddNewFriend())
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_ismaxfriends"));
            return;
        }

        FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(playerInfo.uid);
        FriendState tempFriendState = (FriendState)friendInfo.state;
        // The request is made by player uid, not by row index.
        SocialManager.Instance.RequestAcceptFriend(playerInfo.uid, accept, (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                // refreshAcceptance rebuilds the pending list from FriendBag and keeps the scroll
                // position.
                refreshAcceptance();
            }
            else
            {
                UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("RequestAcceptFriend failed...\n(type: {0})", error));
            }
        });
    }
    #endregion
}
