/*
 * Runs the cave exploration screen. It fetches the player's explorations, lists those of the
 * active tab in a pool of reusable row cells, and opens the detail, deck-edit, complete-now,
 * clear-reward and ticket panels on top of the list. Row buttons call back into this class with
 * their exploration. The detail and deck-edit panels hand the same exploration object back and
 * forth, so its temporary equipped cards last until the detail panel closes. Server requests go
 * through the explore bag, and RefreshMainView rebuilds the list after each successful request.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

public class UICave : UIBase
{
    [SerializeField] private TabView m_tabView;
    [SerializeField] private ScrollRect m_scrollRect;
    [SerializeField] private GameObject m_objectExplorationCellPrefab;
    /// <summary>
    /// Index 0 belongs to time type 1 (the first tab) and index 1 to time type 2; each image is
    /// enabled when that group has an in-progress exploration whose time is up (see isNew).
    /// </summary>
    [SerializeField] private List<Image> m_imageNewList;
    [SerializeField] private UIJoinDungeonViewItemDescription m_description;
    [SerializeField] private UIExplorationDetailView m_detailView;
    [SerializeField] private UIExplorationEditDeckView m_editDeckView;
    [SerializeField] private UIExplorationCompleteNowView m_completeNowView;
    [SerializeField] private UIExplorationClearRewardView m_clearRewardView;
    [SerializeField] private Text m_textExplorationTicket;
    [SerializeField] private Text m_textExplorationTicketShadow;
    [SerializeField] private UIExplorationResetTicketCountView m_resetTicketCountView;

    /// <summary>
    /// Pool of row cells. It only grows: rows beyond the current list are hidden, not destroyed,
    /// and are reused for other explorations on later refreshes.
    /// </summary>
    private List<UIExplorationCell> m_cells = new List<UIExplorationCell>();

    public override void Initialize()
    {
        m_isInitialized = true;
        // When the detail panel's start animation ends, the panel is closed through
        // detailViewClose, which also resets the exploration's temporary cards.
        m_detailView.SetStartAnimationDoneEvent(detailViewClose);
        // Subscribing before Initialize means any tab change raised during Initialize already
        // reaches tabChanged and refreshes the list.
        m_tabView.TabChanged += tabChanged;
        m_tabView.Initialize(true);
    }

    public override void Dispose()
    {
        // Matches the subscription made in Initialize, so a disposed screen no longer rebuilds its
        // list on tab changes.
        m_tabView.TabChanged -= tabChanged;
    }

    public void Tab(int tabIndex)
    {
        m_tabView.Tab(tabIndex);
    }

    private void tabChanged(int tabIndex, bool refresh)
    {
        // The refresh flag is not used; every tab change rebuilds the list from the explore bag.
        RefreshMainView();
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The explorations are asked for on every display, then listed on the current tab.
    /// </summary>
    public override void Display(int type = 0)
    {
        base.Display(type);
        // The list is rebuilt only when the request reports no error; on error it keeps whatever
        // it showed before.
        TMonoSingleton<UserManager>.Instance.ExploreBag.RequestExploreData(error =>
        {
            if (string.IsNullOrEmpty(error))
            {
                RefreshMainView();
            }
        });
    }

    public override bool OnBackPressed()
    {
        // Panels are checked in a fixed order, and only the first open one is closed per back
        // press. Detail and deck-edit close through the same methods as their buttons, so the
        // temporary cards are handled the same way.
        if (m_detailView.gameObject.activeSelf)
        {
            detailViewClose();
            return true;
        }
        if (m_editDeckView.gameObject.activeSelf)
        {
            editDeckViewClose();
            return true;
        }
        if (m_completeNowView.gameObject.activeSelf)
        {
            completeNowViewClose();
            return true;
        }
        if (m_clearRewardView.gameObject.activeSelf)
        {
            clearRewardViewClose();
            return true;
        }
        if (m_resetTicketCountView.gameObject.activeSelf)
        {
            m_resetTicketCountView.Display(false);
            return true;
        }
        // Reached only when none of the panels above is open.
        return base.OnBackPressed();
    }
    public override void Close()
    {
        gameObject.SetActive(false);

        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kCave;
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void RefreshMainView()
    {
        // Tab indices start at 0 while exploration time types start at 1. Tab 0 shows type 1, and
        // any other tab shows type 2.
        int tabIndex = m_tabView.CurrentActiveTabIndex + 1;
        List<ClientExploration> explorations1 = TMonoSingleton<UserManager>.Instance.ExploreBag.GetExploreListTimeTypeAt(1);
        List<ClientExploration> explorations2 = TMonoSingleton<UserManager>.Instance.ExploreBag.GetExploreListTimeTypeAt(2);

        // Both badges are set on every refresh, whichever tab is active.
        m_imageNewList[0].enabled = isNew(explorations1);
        m_imageNewList[1].enabled = isNew(explorations2);

        List<ClientExploration> explorations = tabIndex == 1 ? explorations1 : explorations2;
        DateTime time = DateTime.UtcNow;

        // Drops entries that are not in progress and whose expireTime has passed. In-progress
        // entries stay even after expiry, so their Get Reward button can still appear. One
        // timestamp is taken for the whole filter, so every entry is judged against the same
        // moment.
        explorations.RemoveAll(exploration => { return exploration.state != ExploreState.kInProgress && time > exploration.expireTime; });
        // Sorting by ascending dataId keeps the row order stable across refreshes.
        explorations.Sort((exploration1, exploration2) => { return exploration1.info.dataId.CompareTo(exploration2.info.dataId); });

        // Cells are grown first so updateScrollView has a cell for every entry.
        generateExplorationCell(explorations.Count);
        updateScrollView(explorations);
        // The current count comes from the player's exploration energy; the total comes from the
        // global explore_try_count.
        setRemainingExplorationTicket(TMonoSingleton<UserManager>.Instance.ExplorationEnergy, TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_try_count);
    }

    /// <summary>
    /// True when any in-progress exploration has reached its expireTime. An empty list gives false.
    /// </summary>
    private bool isNew(List<ClientExploration> explorations)
    {
        foreach (ClientExploration exploration in explorations)
        {
            if (exploration.state == ExploreState.kInProgress && DateTime.UtcNow >= exploration.expireTime)
                return true;
        }
        return false;
    }

    private void generateExplorationCell(int requireCount)
    {
        // Only the shortfall is created. With 3 cells and 5 explorations, 2 are added; with 5
        // cells and 3 explorations, nothing is added or removed.
        requireCount -= m_cells.Count;
        for (int i = 0; i < requireCount; ++i)
        {
            var cell = InstantiationHelper.Instantiate<UIExplorationCell>(m_objectExplorationCellPrefab, m_scrollRect.content, false);
            // Callbacks are bound once at creation. Each callback receives whatever exploration
            // the cell holds at click time.
            cell.SetButtonEvents(onSelectStartExploration, onSelectGetRewards, onSelectCompleteNow);
            m_cells.Add(cell);
        }
    }

    private void onSelectStartExploration(ClientExploration exploration)
    {
        m_detailView.setExploration(exploration);
        m_detailView.Display(true);
    }

    private void onSelectGetRewards(ClientExploration exploration)
    {
        // The reward panel is filled before the request and shown only after it succeeds. Passing
        // false here distinguishes this from the paid path in OnClickCompleteNowButton, which
        // passes true.
        m_clearRewardView.SetExploration(exploration);
        TMonoSingleton<UserManager>.Instance.ExploreBag.RequestFinishExploration(exploration, false, error =>
        {
            if (string.IsNullOrEmpty(error))
            {
                RefreshMainView();
                m_clearRewardView.Display(true);
            }
            else
            {
            }
        });
    }

    private void onSelectCompleteNow(ClientExploration exploration)
    {
        m_completeNowView.SetExploration(exploration);
        m_completeNowView.Display(true);
    }

    private void updateScrollView(List<ClientExploration> explorations)
    {
        // Cell i shows exploration i; cells past the end of the list are hidden.
        for (int i = 0; i < m_cells.Count; ++i)
        {
            if (i < explorations.Count)
            {
                m_cells[i].SetExploration(i, explorations[i], m_description);
                m_cells[i].Display(true);
            }
            else
                m_cells[i].Display(false);
        }
    }

    public void OnClickDetailViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        detailViewClose();
    }

    private void detailViewClose()
    {
        // The temporary card picks are reset whenever the detail panel closes, whether by button,
        // back press or the end of the start animation, so an abandoned selection does not carry
        // into the next opening.
        ClientExploration exploration = m_detailView.GetExploration();
        exploration.ResetTempEquippedMonsterCards();
        m_detailView.Display(false);
    }

    public void OnClickAutoEquipButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        AutoEquipRoutine(m_detailView.GetExploration());
    }

    private void AutoEquipRoutine(ClientExploration exploration)
    {
        // Four slots indexed by member key minus one, so member keys are expected to run from 1 to
        // 4.
        ClientMonsterCard[] equippedMonsterCards = new ClientMonsterCard[4];
        List<ulong> usedMonsterCardIds = new List<ulong>();
        bool isFailedAnyMemberSlot = false;

        // Item1 is the required symbol, and 0 means the slot is skipped and stays empty. Item2 is
        // the minimum grade.
        foreach (var member in exploration.questData.member)
        {
            int memberSlotNo = member.Key - 1;
            if (member.Value.Item1 != 0)
            {
                // A candidate must match the symbol, meet the grade, have ExploreId 0, and not
                // already be picked for an earlier slot in this pass.
                List<ClientMonsterCard> suitableMonsterCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.FindAll(card => card.Data.symbol == member.Value.Item1
                    && card.Grade >= member.Value.Item2
                    && card.ExploreId == 0
                    && !usedMonsterCardIds.Contains(card.UniqueId));     

                if (suitableMonsterCards.Count > 0)
                {
                    // Sorts by ascending grade, then ascending level, so index 0 is the lowest
                    // qualifying card. With minimum grade 2 and cards (grade 3, level 5), (grade
                    // 2, level 9) and (grade 2, level 4), the grade 2, level 4 card is picked.
                    suitableMonsterCards.Sort((card1, card2) =>
                    {
                        if (card1.Grade == card2.Grade)
                            return card1.Level.CompareTo(card2.Level);
                        else
                            return card1.Grade.CompareTo(card2.Grade);
                    });
                    equippedMonsterCards[memberSlotNo] = suitableMonsterCards[0];
                    usedMonsterCardIds.Add(suitableMonsterCards[0].UniqueId);
                }
                else
                {
                    // A failed slot stays null while later slots are still filled. One message is
                    // shown after the loop, however many slots failed.
                    isFailedAnyMemberSlot = true;
                }
            }
        }

        // The whole temporary array is replaced, so earlier manual picks are discarded, including
        // those in slots with no requirement.
        exploration.tempEquippedMonsterCards = equippedMonsterCards;

        if (isFailedAnyMemberSlot)
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_explorationautoequipfailed"));

        // Setting the exploration again redraws the detail panel with the new picks.
        m_detailView.setExploration(exploration);
    }

    public void OnClickDisplayEditDeckViewButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // The detail panel is hidden here, not closed through detailViewClose, so the temporary
        // picks are kept for the deck-edit panel.
        m_detailView.Display(false);
        m_editDeckView.SetExploration(m_detailView.GetExploration());
        m_editDeckView.Display(true);
    }

    public void OnClickStartExplorationButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        ClientExploration exploration = m_detailView.GetExploration();
        int equippedCount = 0;

        for (int i = 0; i < exploration.tempEquippedMonsterCards.Length; ++i)
        {
            if (exploration.tempEquippedMonsterCards[i] != null)
                ++equippedCount;
        }

        // Starting needs at least member_num filled slots. Otherwise a message is shown and no
        // request is sent.
        if (equippedCount < exploration.questData.member_num)
        {
            //메세지 표시하기
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_startexplorefaileddescription1"));
            return;
        }

        TMonoSingleton<UserManager>.Instance.ExploreBag.RequestStartExploration(m_detailView.GetExploration(), error =>
        {
            if (string.IsNullOrEmpty(error))
            {
                RefreshMainView();
                // After success, the start animation plays; its end event closes the panel through
                // the hookup made in Initialize.
                m_detailView.PlayStartAnimation();
            }
            else
            {
            }
        });
    }

    public void OnClickEditDeckViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        editDeckViewClose();
    }

    private void editDeckViewClose()
    {
        m_editDeckView.Display(false);
        // The deck-edit panel's exploration is passed back, so the detail panel shows the edited
        // picks.
        m_detailView.setExploration(m_editDeckView.GetExploration());
        m_detailView.Display(true);
    }

    public void OnClickEditDeckViewOkayButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        m_editDeckView.Display(false);
        // Same hand-back as editDeckViewClose, so confirming and closing both keep the edited
        // picks.
        m_detailView.setExploration(m_editDeckView.GetExploration());
        m_detailView.Display(true);
    }

    public void OnClickCompleteNowViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        completeNowViewClose();
    }

    private void completeNowViewClose()
    {
        m_completeNowView.Display(false);
    }

    public void OnClickCompleteNowButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        ClientExploration exploration = m_completeNowView.GetExploration();
        // explore_complete_cost times 60 is the number of seconds one cash unit buys, and the
        // price is rounded up. With cost 10, one unit covers 600 s, so 1250 s left gives 2 from
        // the division plus 1 for the 50 s remainder, 3 in total. The row cell and the
        // complete-now panel show prices from the same formula.
        int donePerMinute = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_complete_cost;
        donePerMinute *= 60;

        double deltaTime = (exploration.expireTime - DateTime.UtcNow).TotalSeconds;
        int price = (int)(deltaTime / donePerMinute);

        // An extra unit is added only for a partial period while time remains.
        if (deltaTime > 0 && deltaTime % donePerMinute > 0)
            ++price;

        if (TMonoSingleton<UserManager>.Instance.IsEnoughCash(price))
        {
            // The reward panel is filled before the request so it is ready once finishing
            // succeeds.
            m_clearRewardView.SetExploration(exploration);
            TMonoSingleton<UserManager>.Instance.ExploreBag.RequestFinishExploration(exploration, true, error =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    // The price captured at click time is deducted locally, and only after the
                    // server reports success.
                    TMonoSingleton<UserManager>.Instance.Cash -= price;

                    RefreshMainView();
                    m_completeNowView.Display(false);
                    m_clearRewardView.Display(true);
                }
                else
                {
                }
            });
        }
        else
        {
            PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
            popupViewDelegate.ButtonClicked += index =>
            {
                // Button index 1 opens the currency shop on its tab 2; other buttons just dismiss
                // the popup.
                if (index == 1)
                {
                    var shopPopup = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
                    shopPopup.OnTab(2);
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughcash"), true, popupViewDelegate);
        }
    }

    public void OnClickClearRewardViewOkayButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        clearRewardViewClose();
    }

    private void clearRewardViewClose()
    {
        m_clearRewardView.Display(false);
        // The list is rebuilt after the reward panel closes so it reflects the finished
        // exploration.
        RefreshMainView();
    }
        
    private void setRemainingExplorationTicket(int current, int total)
    {
        string explorationName = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_numberofexploration");

        // The count is coloured only in the main text; the shadow gets the same string without the
        // colour tag, so rich text does not tint the shadow.
        m_textExplorationTicket.text = string.Format("{0}(<color=#FFB702>{1}</color>/{2})", explorationName, current, total);
        m_textExplorationTicketShadow.text = string.Format("{0}({1}/{2})", explorationName, current, total);
    }

    public void OnClickPurchaseExplorationTicketButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // The same price is both formatted into the message, next to the name of currency 3, and
        // passed to the panel.
        int price = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_try_count_cost;

        m_resetTicketCountView.SetView(string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_overnumberofexplorationdescription"),
                                        CommonDCUILogic.GetCurrencyName(3), price), price);
        m_resetTicketCountView.Display(true);
    }

    public void OnClickResetExplorationTicketViewResetButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        m_resetTicketCountView.Display(false);
    }

    public void OnClickResetExplorationTicketViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        m_resetTicketCountView.Display(false);
    }
}
