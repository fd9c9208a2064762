/*
 * Acts as the root controller of the guild screen. It owns the tab bar and every guild sub-panel,
 * initializes them, routes each tab change to that panel's Refresh, and handles the back button by
 * closing the topmost open sub-panel first. Master-side edits to emblem, name and description,
 * plus leaving or deleting the guild, go through SocialManager requests. Edits return to the
 * master info panel on success, and any failure shows an alert with the error. The raid join panel
 * sits outside this object: opening it hides this view, and closing it reopens this view on the
 * tab remembered in m_currentTabType. Initialize must run before use, and Dispose unhooks the tab
 * event it subscribed.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIGuildMainView : MonoBehaviour
{
    /// <summary>
    /// Values match tab indices because tabChanged casts the index straight to this type. Count
    /// holds the number of tabs. Shop has no branch in tabChanged, so no panel is refreshed for it.
    /// </summary>
    public enum TabType
    {
        Information,
        Notice,
        Members,
        Raid,
        Shop,

        Count,
    }

    /// <summary>
    /// Remembered so that leaving the raid join view can reopen the same tab.
    /// </summary>
    private TabType m_currentTabType;

    // Tab
    [SerializeField]
    private TabView m_tabView;

    [SerializeField]
    private Image m_imageBackground;

    /// <summary>
    /// Shown only while the Raid tab is selected; tabChangedEvent toggles it against
    /// m_imageBackground.
    /// </summary>
    [SerializeField]
    private Image m_imageBackgroundForTab4;

    // Information
    [SerializeField]
    private UIGuildInformationView m_informationView;

    [SerializeField]
    private UIGuildAttendanceView m_attendanceView;

    [SerializeField]
    private UIGuildRankingView m_rankingView;

    // Notice
    [SerializeField]
    private UIGuildNoticeView m_noticeView;

    // Members
    [SerializeField]
    private UIGuildMemberView m_memberView;

    // Detail Settings for Master
    [SerializeField]
    private UIGuildSimpleInformationViewForMaster m_simpleViewForMaster;

    // Detail Settings for Members
    [SerializeField]
    private UIGuildSimpleInformationViewForMember m_simpleViewForMember;

    [SerializeField]
    private UIGuildSelectEmblemIconView m_selectEmblemIconView;

    [SerializeField]
    private UIGuildChangeGuildNameView m_changeGuildNameView;

    [SerializeField]
    private UIGuildChangeGuildMasterView m_changeGuildMasterView;

    [SerializeField]
    private UIGuildChangeGuildSubMasterView m_changeGuildSubMasterView;

    // Raid
    [SerializeField]
    private UIGuildRaidView m_raidView;

    [SerializeField]
    private UIJoinGuildRaidView m_joinRaidView;

    /// <summary>
    /// Sub-views are initialized and their button handlers attached before the tab bar is set up.
    /// TabChanged is subscribed before m_tabView.Initialize, so any tab change raised there already
    /// reaches tabChangedEvent.
    /// </summary>
    public void Initialize()
    {
        m_attendanceView.Initialize();
        m_noticeView.Initialize();
        m_memberView.Initialize();

        m_changeGuildNameView.Initialize();
        m_changeGuildNameView.SetChangeButtonEvent(onClickedChangeGuildNameButton);

        m_changeGuildMasterView.Initialize();

        m_changeGuildSubMasterView.Initialize();
        m_changeGuildSubMasterView.SetCloseButtonEvent(onClickedChangeSubmasterCloseButton);

        m_changeGuildSubMasterView.Initialize();

        m_selectEmblemIconView.Initialize();

        m_tabView.TabChanged += tabChangedEvent;
        m_tabView.Initialize(true);
    }

    public void Dispose()
    {
        // Removes the handler added in Initialize so the tab bar no longer calls into this view.
        m_tabView.TabChanged -= tabChangedEvent;
    }

    /// <summary>
    /// Returns true when the press was consumed by closing something. The order of checks decides
    /// which overlay closes first: ranking, attendance, emblem picker, name change, master change,
    /// sub-master change, member info, master info. When this object is inactive but the raid join
    /// view is open, the press returns from the join view to this view.
    /// </summary>
    public bool OnBackPressed()
    {
        if (gameObject.activeSelf == true)
        {
            if (m_rankingView.gameObject.activeSelf == true)
            {
                // Closing the ranking or attendance overlay also refreshes the information panel,
                // which re-requests ranking and guild data.
                closeRankingView();

                return true;
            }
            else if (m_attendanceView.gameObject.activeSelf == true)
            {
                closeAttendanceView();

                return true;
            }
            else if (m_selectEmblemIconView.gameObject.activeSelf == true)
            {
                m_selectEmblemIconView.Display(false);

                return true;
            }
            else if (m_changeGuildNameView.gameObject.activeSelf == true)
            {
                m_changeGuildNameView.Display(false);

                return true;
            }
            else if (m_changeGuildMasterView.gameObject.activeSelf == true)
            {
                m_changeGuildMasterView.OnClickCloseButton();

                return true;
            }
            else if (m_changeGuildSubMasterView.gameObject.activeSelf == true)
            {
                m_changeGuildSubMasterView.OnClickCloseButton();

                return true;
            }
            else if (m_simpleViewForMember.gameObject.activeSelf == true)
            {
                m_simpleViewForMember.Display(false);

                return true;
            }
            else if (m_simpleViewForMaster.gameObject.activeSelf == true)
            {
                m_simpleViewForMaster.Display(false);

                return true;
            }

            // With no overlay open the whole view hides, but false is returned so the caller can
            // still handle the press.
            Display(false);

            return false;
        }
        else if (m_joinRaidView.gameObject.activeSelf == true)
        {
            displayJoinRaidView(false);

            return true;
        }

        return false;
    }

    public void Display(bool display, bool refresh = false, int tabIndex = 0)
    {
        // If the raid join view is open, showing this view is redirected to
        // displayJoinRaidView(true), which keeps the join view up and hides this object again.
        if (display == true && m_joinRaidView.gameObject.activeSelf == true)
        {
            displayJoinRaidView(true);

            return;
        }

        if (display == true)
        {
            // Display(true) never activates the object directly. Activation happens in
            // tabChangedEvent, and Tab(tabIndex) refreshes the selected panel.
            m_tabView.Tab(tabIndex);
            Tab(tabIndex);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void Tab(int tabIndex)
    {
        tabChanged(tabIndex, false);
    }

    private void tabChanged(int tabIndex, bool refresh)
    {
        // For example, index 3 becomes Raid, which selects the raid panel refresh and, in
        // tabChangedEvent, the raid background.
        m_currentTabType = (TabType)tabIndex;
        TMonoSingleton<UIManager>.Instance.ChangeCurrentUIScreenType(tabIndex);

        // The members tab shows its new mark whenever there are pending join requests to this
        // guild.
        m_memberView.SetNewMark(TMonoSingleton<SocialManager>.Instance.GuildJoinInfoListToMyGuild.Count > 0);

        // 탭 네비게이션이 정해지면 해당 탭으로 이동하도록 되어 있음
        if (m_currentTabType == TabType.Information)
        {
            // Each panel refreshes asynchronously. Re-selecting the tab in the completion callback
            // keeps the highlighted tab matched to the panel that just loaded.
            m_informationView.Refresh(() =>
            {
                m_tabView.Tab(tabIndex);
            });
        }
        else if (m_currentTabType == TabType.Notice)
        {
            m_noticeView.Refresh(() =>
            {
                m_tabView.Tab(tabIndex);
            });
        }
        else if (m_currentTabType == TabType.Members)
        {
            m_memberView.Refresh(() =>
            {
                m_tabView.Tab(tabIndex);
            });
        }
        else if (m_currentTabType == TabType.Raid)
        {
            m_raidView.Refresh(() =>
            {
                m_tabView.Tab(tabIndex);
            });
        }
    }

    public void RefreshGuildRaidView()
    {
        // The empty callback refreshes the raid panel without touching the tab bar.
        m_raidView.Refresh(() =>
        {
        });
    }

    private void tabChangedEvent(int tabIndex, bool refresh)
    {
        // Raid's index is 3. Tab 3 enables m_imageBackgroundForTab4 and disables the normal
        // background; any other index does the reverse.
        int backgroundIndex = (int)TabType.Raid;
        m_imageBackground.enabled = tabIndex != backgroundIndex;
        m_imageBackgroundForTab4.enabled = tabIndex == backgroundIndex;

        // This is the point where the view becomes visible after a tab change.
        if (gameObject.activeSelf == false)
        {
            gameObject.SetActive(true);
        }
    }

    // 길드 멤버 정보 변경에 따른 길드 멤버 view 갱신
    private void MyGuildMemberListChanged()
    {
        m_memberView.Refresh();
    }

    // 길드 가입 신청자 정보 변경에 따른 길드 멤버 view 갱신
    private void MyGuildJoinInfoListChanged()
    {
        m_memberView.Refresh();
    }

    public void UpdateMyRanking()
    {
    }

    // Information
    public void OnClickAttendanceRewardButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_attendanceView.Display(true);
    }

    private void closeAttendanceView()
    {
        m_attendanceView.Display(false);
        // After the attendance overlay closes, the information panel re-requests its data.
        m_informationView.Refresh();
    }

    private void closeRankingView()
    {
        m_rankingView.Display(false);
        m_informationView.Refresh();
    }

    public void OnClickAttendanceViewCloseButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        closeAttendanceView();
    }

    public void OnClickGuildRankingButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // The ranking view is reset on every opening before it is shown.
        m_rankingView.Reset();
        m_rankingView.Display(true);
    }

    public void OnClickGuildRankingViewCloseButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        closeRankingView();
    }

    public void OnClickGuildShopButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        TMonoSingleton<UIManager>.Instance.Open(UIType.kBlackMarket, 2);
    }

    public UIGuildSimpleInformationViewForMaster GetSimpleViewForMaster()
    {
        return m_simpleViewForMaster;
    }

    public void OnClickGuildInformationButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // 길드 정보 팝업에 진입하기 전에 해당 버튼은 이미 길드 정보 및 멤버 정보가 갱신되었으므로 내 정보는 GuildMemberInfo로 가져와야 한다
        GuildMemberInfo myGuildInfo = TMonoSingleton<SocialManager>.Instance.FindGuildMemberInfo(TMonoSingleton<UserManager>.Instance.UserProperty.uid);
        // Masters and sub-masters get the master info panel; every other member type gets the
        // member panel. The player's record is looked up by uid in the current member list.
        GuildMemberType guildMemberType = (GuildMemberType)myGuildInfo.memberType;
        if (guildMemberType == GuildMemberType.kAdmin ||
            guildMemberType == GuildMemberType.kSubAdmin)
        {
            m_simpleViewForMaster.Display(true);
        }
        else
        {
            m_simpleViewForMember.Display(true);
        }
    }

    public void OnClickChangeEmblemButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Both handlers are attached on every opening, just before the picker is shown.
        m_selectEmblemIconView.SetSelectEmblemButtonEvent(onSelectedEmblemIcon);
        m_selectEmblemIconView.SetCloseButtonEvent(onClosedEmblemSelectionView);

        m_selectEmblemIconView.Display(true);
    }

    private void onSelectedEmblemIcon(int id, Sprite sprite)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Picking the emblem the guild already has sends no request and leaves the picker open.
        if (TMonoSingleton<SocialManager>.Instance.MyGuildInfo.emblem == id)
        {
            return;
        }

        TMonoSingleton<SocialManager>.Instance.RequestChangeEmblem(id, (string error) =>
        {
            // A null or empty error string means success. The master panel is shown again, the
            // picker closes, and the main screen reloads user data so the new emblem appears
            // there.
            if (string.IsNullOrEmpty(error) == true)
            {
                // 성공했으니 이전 페이지로!!
                m_simpleViewForMaster.Display(true);

                // 왼쪽의 길드 정보를 업데이트 시켜준다!
                m_selectEmblemIconView.Display(false);
                (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMain) as UIMain).SetUserData();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestChangeEmblem failed...\n({0})", error.ToString()));
            }
        });
    }

    private void onClosedEmblemSelectionView()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_simpleViewForMaster.Display(true);
    }

    public void OnClickChangeGuildNameButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_changeGuildNameView.Display(true);
    }

    private void onClickedChangeGuildNameButton(string guildName)
    {
        // The rename cost comes from the static guild value table and is checked against local
        // cash before any request is sent.
        int price = TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.guild_name_change_cost;
        if (TMonoSingleton<UserManager>.Instance.IsEnoughCash(price) == true)
        {
            TMonoSingleton<SocialManager>.Instance.RequestChangeGuildName(guildName, (string error) =>
            {
                if (string.IsNullOrEmpty(error) == true)
                {
                    // 성공했으니 이전 페이지로!!
                    TMonoSingleton<UserManager>.Instance.Cash -= price;

                    m_simpleViewForMaster.Display(true);
                    m_changeGuildNameView.Display(false);
                }
                else
                {
                    TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestChangeGuildName failed...\n({0})", error.ToString()));
                }
            });
        }
        else
        {
            PopupViewDelegate alertClickDeleagete = new PopupViewDelegate();
            // In the not-enough-cash alert, button index 1 opens the currency shop on its tab 2.
            alertClickDeleagete.ButtonClicked += (index) =>
            {
                if (index == 1)
                {
                    UIShopCurrency ui = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
                    ui.OnTab(2);
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughcash"), true, alertClickDeleagete);
        }
    }

    public void OnClickChangeGuildMasterButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_changeGuildMasterView.Display(true);
    }

    public void OnClickChangeGuildSubMasterButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        m_changeGuildSubMasterView.Display(true);
    }

    private void onClickedChangeSubmasterCloseButton()
    {
        m_simpleViewForMaster.Display(true);
    }

    public void OnChangeGuildDescription(string description)
    {
        // 최신 정보를 가지고 판단 함.
        string descriptionOrigin = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.desc;
        // A request is sent only when the text differs from the latest guild description and
        // passes the allow check.
        if (descriptionOrigin != description && CommonDCUILogic.CheckAllowGuildDescription(description) == true)
        {
            // The filtered text is written back into the input field before sending, so the field
            // shows what is actually submitted.
            description = CommonDCUILogic.BadWordFilter.FilterProhibitableWords(description);

            // 패킷만 보내는 건 좀 그럼
            m_simpleViewForMaster.m_inputFieldDescription.text = description;
            TMonoSingleton<SocialManager>.Instance.RequestChangeGuildDescription(description, (string error) =>
            {
                if (string.IsNullOrEmpty(error) == true)
                {
                    // 성공했으니 이전 페이지로!!
                    m_simpleViewForMaster.Display(true);
                }
                else
                {
                    TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestChangeGuildDescription failed...\n({0})", error.ToString()));
                }
            });
        }
        else
        {
            // A rejected or unchanged description restores the field to the current description.
            m_simpleViewForMaster.m_inputFieldDescription.text = descriptionOrigin;
        }
    }

    public void OnClickDeleteGuildButton()
    {
        GuildMemberInfo myGuildInfo = TMonoSingleton<SocialManager>.Instance.FindGuildMemberInfo(TMonoSingleton<UserManager>.Instance.UserProperty.uid);
        GuildMemberType guildMemberType = (GuildMemberType)myGuildInfo.memberType;
        // Only the admin gets the delete confirmation; any other member type is routed to the
        // leave flow.
        if (guildMemberType == GuildMemberType.kAdmin)
        {
            SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

            PopupViewDelegate alertClickDeleagete = new PopupViewDelegate();
            alertClickDeleagete.ButtonClicked += (index) =>
            {
                // Index 1 is the confirming button. On success both info panels close, the guild
                // UI closes, and the main screen reloads user data.
                if (index == 1)
                {
                    TMonoSingleton<SocialManager>.Instance.RequestDeleteGuild((string error) =>
                    {
                        if (string.IsNullOrEmpty(error) == true)
                        {
                            m_simpleViewForMember.Display(false);
                            m_simpleViewForMaster.Display(false);
                            (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGuild) as UIGuild).Close();
                            (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMain) as UIMain).SetUserData();
                        }
                        else
                        {
                            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestLeaveGuild failed...\n({0})", error.ToString()));
                        }
                    });
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_deleteguildpopup"), true, alertClickDeleagete);
        }
        else
        {
            // 음 전 기획에는 없었는데.. 길드 정보관에서 길드장은 길드 삭제 버튼이 표시된다... 어떤 버튼을 눌러도... 탈퇴 되도록 하자!!
            OnClickLeaveGuildButton();
        }
    }

    public void OnClickLeaveGuildButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        PopupViewDelegate alertClickDeleagete = new PopupViewDelegate();
        alertClickDeleagete.ButtonClicked += (index) =>
        {
            // Index 1 confirms leaving. Success runs the same teardown as deleting: both info
            // panels close, the guild UI closes, and the main screen refreshes.
            if (index == 1)
            {
                TMonoSingleton<SocialManager>.Instance.RequestLeaveGuild((string error) =>
                {
                    if (string.IsNullOrEmpty(error) == true)
                    {
                        m_simpleViewForMember.Display(false);
                        m_simpleViewForMaster.Display(false);
                        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGuild) as UIGuild).Close();
                        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMain) as UIMain).SetUserData();
                    }
                    else
                    {
                        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestLeaveGuild failed...\n({0})", error.ToString()));
                    }
                });
            }
        };
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_leaveguildpopup"), true, alertClickDeleagete);
    }

    // 길드 레이드
    public void OnClickGoJoinViewButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // 입장하러 가기 버튼을 누르면, 던전 선택 가능한 에너지가 최소 사용소모량 이상인지 검사하자. 없다면 못가게 처리!
        int needEnergyCount = TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.guild_raid_use_enter_count;
        // For example, with an entry cost of 2 and raid energy of 1, an alert is shown and the
        // join view stays closed.
        if (TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo.guildRaidEnergy >= needEnergyCount)
        {
            displayJoinRaidView(true);
        }
        else
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughguildraidenergy"));
        }
    }

    private void displayJoinRaidView(bool display)
    {
        if (display == true)
        {
            int levelType = (int)m_raidView.GetCurrentLevelType();
            int clearedStage = m_raidView.GetCurrentClearedStage();
            // The raid level type plus one is the key into BattleGuildRaidDataDict, and the
            // cleared stage count indexes its stageList. For example, level type 0 with 2 cleared
            // stages selects dict[1].stageList[2]. friendCardViewJoinButtonClicked uses the same
            // pair, so the stage shown matches the stage entered.
            int selectLastClearedStageLevel = levelType + 1;

            m_joinRaidView.SetStage(TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo, TMonoSingleton<LogicDataManager>.Instance.BattleGuildRaidDataStorage.BattleGuildRaidDataDict[selectLastClearedStageLevel].stageList[clearedStage]);

            m_joinRaidView.gameObject.SetActive(true);
            // The join view is activated first and this view is hidden afterward. Display(false)
            // only deactivates this object, so it does not loop back into this method.
            Display(false);
        }
        else
        {
            m_joinRaidView.gameObject.SetActive(false);
            // The join view is deactivated before Display(true) runs, so Display takes the normal
            // tab path and reopens the remembered tab.
            Display(true, false, (int)m_currentTabType);
        }
    }

    public void OnClickJoinviewBackButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        displayJoinRaidView(false);
    }

    public void OnClickJoiViewCloseButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        displayJoinRaidView(false);
    }

    public void OnClickGoSelectFriendCardButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // Friend selection opens only when the join view accepts the entry.
        if (m_joinRaidView.ProcessJoinDungeon() == true)
        {
            TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(
                WelriMex.Logic.PlayType.kGuildRaid,
                friendCardViewJoinButtonClicked);
        }
    }

    private void friendCardViewJoinButtonClicked()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        int levelType = (int)m_raidView.GetCurrentLevelType();
        int clearedStage = m_raidView.GetCurrentClearedStage();
        // Enters the dungeon with the same level key and stage index that displayJoinRaidView used
        // to choose the stage.
        TMonoSingleton<DungeonManager>.Instance.EnterGuildRaidDungeon(levelType + 1, clearedStage);
    }
}
