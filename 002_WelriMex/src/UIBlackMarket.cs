/*
 * Drives the shop screen as either the black market or the guild shop, choosing store type, store
 * ids and VIP refresh benefit from the screen type given to Display. Refresh pulls the cached
 * StoreInfo for each of the screen's stores from StoreManager and lays their stocks across the
 * slots in store order. It fills the remaining slots with lock states. Update counts down to the
 * first store's expiry and asks StoreManager to refresh once it passes. The StoreDataUpdated
 * event, purchases, unlocks and manual refreshes all end by calling Refresh again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The black market (screen type 0) and the guild shop (screen type 2): the stock of the store in
/// slots, the refresh countdown and its paid or VIP refresh, the slots still to unlock, and the
/// detail popup that buys a stock.
/// </summary>
public class UIBlackMarket : UIBase
{
    #region Declaration

    /// <summary>
    /// Values are the type numbers given to Display; 1 has no member here, and the helpers below
    /// treat any non-guild value as the black market.
    /// </summary>
    public enum ScreenType
    {
        kBlackMarket = 0,
        kGuild = 2,
    }

    /// <summary>
    /// Slots below this index are the market's own; the gold unlocks follow up to the cash ones, as
    /// UIBlackMarketSlot.SetLockSlot reads their prices (the next gold slot is opened gold count + 3,
    /// the next cash slot opened cash count + 6).
    /// </summary>
    private const int m_kFirstGoldSlotIndex = 3;
    private const int m_kFirstCashSlotIndex = 6;

    /// <summary>
    /// Kept in display order; a slot's place in this list is the index it reports back and the
    /// index used for unlock prices.
    /// </summary>
    [SerializeField] private List<UIBlackMarketSlot> m_slots;
    [SerializeField] private UIShopBlackMarketDetailPopup m_detailPopup;
    [SerializeField] private Text m_textRemainingTimeForRefresh;
    [SerializeField] private Text m_textRefreshCost;

    private ScreenType m_screenType;
    /// <summary>
    /// Filled by Refresh with the screen's stores that have data; the first entry drives the
    /// countdown, the refresh cost text and the refresh request.
    /// </summary>
    private List<StoreInfo> m_storeInfos = new List<StoreInfo>();
    /// <summary>
    /// Maps every shown stock to the store it came from, so a purchase goes to the right guild
    /// store.
    /// </summary>
    private Dictionary<StoreStockInfo, StoreManager.StoreIDType> m_stockStores = new Dictionary<StoreStockInfo, StoreManager.StoreIDType>();
    /// <summary>
    /// True while StoreManager handles an expired listing, so Update asks only once per expiry.
    /// </summary>
    private bool m_isRefreshing = false;

    #endregion
    #region override Method

    public override void Initialize()
    {
        m_isInitialized = true;
        for (int i = 0; i < m_slots.Count; i++)
        {
            // Each slot learns its index here, and onSelectedSlot relies on that index.
            m_slots[i].SetIndex(i);
            m_slots[i].SetSelectedSlotEvent(onSelectedSlot);
        }
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        base.gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
        // Set before any store lookup, since every helper below reads the screen type.
        m_screenType = (ScreenType)type;
        // A detail popup left open from an earlier visit is closed.
        m_detailPopup.Display(false);

        // The store is asked for once; later the cached listing is drawn and kept fresh.
        if (TMonoSingleton<StoreManager>.Instance.GetStoreInfoData(getStoreType(), getStoreIDs()[0]) == null)
        {
            TMonoSingleton<StoreManager>.Instance.RequestShopData(getStoreType(), (error) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    Refresh();
                }
                else
                {
                    TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestShopData failed...\n(type: {0})", error), false, null, null, false);
                }
            });
        }
        else
        {
            Refresh();
        }
    }

    public override void Close()
    {
        base.gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override bool OnBackPressed()
    {
        if (m_detailPopup.gameObject.activeSelf)
        {
            m_detailPopup.Display(false);
            return true;
        }

        return base.OnBackPressed();
    }

    public override UIType GetUIType()
    {
        return UIType.kBlackMarket;
    }

    #endregion
    #region Internal Logic

    void Update()
    {
        if (m_storeInfos.Count > 0 && m_isRefreshing == false)
        {
            // Seconds until the first store's listing expires; negative once it has passed.
            double refreshTimerValue = (TimeUtility.GetTimeFromTimestamp(m_storeInfos[0].expireTimestamp) - DateTime.UtcNow).TotalSeconds;
            m_textRemainingTimeForRefresh.text = CommonDCUILogic.GetRemainingTimeString(refreshTimerValue);
            // Once expired, the store manager refreshes every expired listing; the countdown waits
            // for it.
            if (refreshTimerValue < 0)
            {
                m_isRefreshing = true;
                TMonoSingleton<StoreManager>.Instance.CheckShouldRefreshStoreData(() =>
                {
                    m_isRefreshing = false;
                    Refresh();
                });
            }
        }
    }

    void OnEnable()
    {
        // Subscribed only while enabled, so a hidden screen is not redrawn.
        StoreManager.StoreDataUpdated += storeDataUpdated;
    }

    void OnDisable()
    {
        StoreManager.StoreDataUpdated -= storeDataUpdated;
    }

    void storeDataUpdated(StoreManager.StoreIDType storeId)
    {
        // Ignores updates to stores this screen does not show, for example a guild store while the
        // black market is open.
        if (Array.IndexOf(getStoreIDs(), storeId) >= 0)
        {
            Refresh();
        }
    }

    #endregion
    #region Private Method

    private StoreType getStoreType()
    {
        return m_screenType == ScreenType.kGuild ? StoreType.kGuild : StoreType.kBlackMarket;
    }

    private StoreManager.StoreIDType[] getStoreIDs()
    {
        if (m_screenType == ScreenType.kGuild)
        {
            // The guild shop shows three stores, and their stocks are laid out in this order.
            return new StoreManager.StoreIDType[] { StoreManager.StoreIDType.Guild_Level1, StoreManager.StoreIDType.Guild_Level5, StoreManager.StoreIDType.Guild_Level9 };
        }
        return new StoreManager.StoreIDType[] { StoreManager.StoreIDType.BlackMarket };
    }

    private VipBenefitType getRefreshBenefitType()
    {
        return m_screenType == ScreenType.kGuild ? VipBenefitType.kGuildStoreUpdate : VipBenefitType.kBasicStoreUdpate;
    }

    /// <summary>
    /// Draws the stocks of the screen's stores slot by slot; the slots after them are the next
    /// unlocks (black market) or wait for a guild level (guild shop).
    /// </summary>
    public void Refresh()
    {
        // Both caches are rebuilt from StoreManager on every call, dropping stocks that are gone.
        m_storeInfos.Clear();
        m_stockStores.Clear();
        List<StoreStockInfo> stocks = new List<StoreStockInfo>();
        foreach (StoreManager.StoreIDType storeId in getStoreIDs())
        {
            StoreInfo storeInfo = TMonoSingleton<StoreManager>.Instance.GetStoreInfoData(getStoreType(), storeId);
            // A store without data is skipped, so the stocks of the stores after it take its
            // slots.
            if (storeInfo != null)
            {
                m_storeInfos.Add(storeInfo);
                foreach (StoreStockInfo stock in storeInfo.stockBoxInfo.stockList)
                {
                    m_stockStores[stock] = storeId;
                    stocks.Add(stock);
                }
            }
        }

        for (int i = 0; i < m_slots.Count; i++)
        {
            if (i < stocks.Count)
            {
                // Besides the stock, the slot learns whether its store's renew cost has id 0 and
                // value 0.
                StoreInfo storeInfo = TMonoSingleton<StoreManager>.Instance.GetStoreInfoData(getStoreType(), m_stockStores[stocks[i]]);
                m_slots[i].SetProductSlot(stocks[i], storeInfo.renewCostId == 0 && storeInfo.renewCostValue == 0);
            }
            else if (m_screenType == ScreenType.kGuild || i < m_kFirstGoldSlotIndex)
            {
                // A guild slot past the guild's level waits for the level that opens it; other empty slots are hidden.
                int requireGuildLevel = m_screenType == ScreenType.kGuild ? getRequireGuildLevel(i) : 0;
                m_slots[i].Display(requireGuildLevel > getGuildLevel());
                if (requireGuildLevel > getGuildLevel())
                {
                    m_slots[i].SetLockGuildSlot(requireGuildLevel);
                }
            }
            else
            {
                // Black market slots from index 3 are unlock slots, cash from 6, and only the next
                // one of each kind may be bought. With blackmarketAddGold 1 and blackmarketAddCash
                // 0, slot 4 is the gold unlock and slot 6 the cash one.
                m_slots[i].SetLockSlot(i >= m_kFirstCashSlotIndex, i == getNextUnlockSlotIndex(i >= m_kFirstCashSlotIndex));
            }
        }

        if (m_storeInfos.Count > 0)
        {
            // Shows the first store's renew cost, the price OnClickRefreshListButton charges.
            m_textRefreshCost.text = m_storeInfos[0].renewCostValue.ToString();
        }
    }

    private int getNextUnlockSlotIndex(bool isCash)
    {
        UserProperty userProperty = TMonoSingleton<UserManager>.Instance.UserProperty;
        // Opened count plus the first index: two gold slots opened gives index 5.
        return isCash ? userProperty.blackmarketAddCash + m_kFirstCashSlotIndex : userProperty.blackmarketAddGold + m_kFirstGoldSlotIndex;
    }

    private int getGuildLevel()
    {
        GuildInfo guildInfo = TMonoSingleton<SocialManager>.Instance.MyGuildInfo;
        // Without a guild, the level counts as 1.
        return null == guildInfo ? 1 : CommonDCUILogic.CalculateGuildLevel(guildInfo.point);
    }

    /// <summary>
    /// The lowest guild level whose store holds more slots than the index, or 0 when none does.
    /// </summary>
    private int getRequireGuildLevel(int slotIndex)
    {
        // Takes the first level in the table's enumeration order whose slot count exceeds the
        // index. With levels 1, 5 and 9 holding 4, 6 and 8 slots, index 5 gives 5.
        foreach (KeyValuePair<int, GuildLevelData> levelData in TMonoSingleton<LogicDataManager>.Instance.GuildDataStorage.GuildLevelDataDict)
        {
            if (levelData.Value.store_slot_num > slotIndex)
            {
                return levelData.Key;
            }
        }
        return 0;
    }

    private void onSelectedSlot(int index, StoreStockInfo storeStockInfo)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // A stock opens the detail popup; an empty slot may instead be an unlock.
        if (storeStockInfo != null)
        {
            m_detailPopup.SetStoreStockInfo(storeStockInfo);
            m_detailPopup.Display(true);
        }
        else if (m_screenType == ScreenType.kBlackMarket && index == getNextUnlockSlotIndex(index >= m_kFirstCashSlotIndex))
        {
            // Only the black market's next locked slot of each kind reacts; other empty slots and
            // guild slots do nothing.
            unlockSlot(index, index >= m_kFirstCashSlotIndex);
        }
    }

    private void unlockSlot(int index, bool isCash)
    {
        CurrencyType currencyType = isCash ? CurrencyType.kCash : CurrencyType.kGold;
        // The price the slot shows (UIBlackMarketSlot.SetLockSlot).
        int price = isCash ? TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[2][index - 5]
            : TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[1][index - 2];
        // Checked before the confirmation popup, which then shows this price. The first gold slot,
        // index 3, reads blackmarketAddPrice[1][1]; the first cash slot, index 6, reads [2][1].
        if (!isEnoughResource(price, currencyType))
        {
            return;
        }

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        popupViewDelegate.ButtonClicked += (int buttonIndex) =>
        {
            // Only button 1 sends the unlock request; other buttons do nothing here.
            if (buttonIndex == 1)
            {
                TMonoSingleton<StoreManager>.Instance.RequestUnlockStoreSlot(StoreType.kBlackMarket, StoreManager.StoreIDType.BlackMarket, index, isCash, (error) =>
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        Refresh();
                    }
                    else
                    {
                        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestUnlockStoreSlot failed...\n(type: {0})", error), false, null, null, false);
                    }
                });
            }
        };
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayPurchasePopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_blackmarketslotunlock"), currencyType, price, popupViewDelegate);
    }

    /// <summary>
    /// Short of gold or cash, the alert offers the currency shop's tab; short of friend points, a toast.
    /// </summary>
    private bool isEnoughResource(int price, CurrencyType currencyType)
    {
        // The user manager's check comes first; for guild points the member's own count is the
        // fallback.
        if (TMonoSingleton<UserManager>.Instance.IsEnoughResource(price, currencyType))
        {
            return true;
        }
        // Guild points are the member's own, kept with the guild.
        GuildMemberInfo memberInfo = TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo;
        if (currencyType == CurrencyType.kGuildPoint && null != memberInfo && memberInfo.guildPoint >= price)
        {
            return true;
        }

        if (currencyType == CurrencyType.kGold || currencyType == CurrencyType.kCash)
        {
            PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
            popupViewDelegate.ButtonClicked += (int index) =>
            {
                if (index == 1)
                {
                    UIShopCurrency currencyShopView = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
                    // Tab 3 for gold, tab 2 for cash.
                    currencyShopView.OnTab((currencyType == CurrencyType.kGold) ? 3 : 2);
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString((currencyType == CurrencyType.kGold) ? "message_notenoughgold" : "message_notenoughcash"), true, popupViewDelegate);
        }
        else if (currencyType == CurrencyType.kFriendPoint)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughfriendpoints"));
        }
        // Every shortfall returns false, including a guild point shortfall, which shows nothing.
        return false;
    }

    #endregion
    #region Interface Implementation

    public void OnClickCloseButton()
    {
        Close();
    }

    public void OnClickDetailPopupPurchaseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        StoreStockInfo storeStockInfo = m_detailPopup.CurrentStoreStockInfo;
        // The stock's cost fields are cast to the price and currency the check takes.
        if (!isEnoughResource((int)storeStockInfo.costValue, (CurrencyType)storeStockInfo.costType))
        {
            return;
        }

        // The store id comes from the map Refresh built, so the popup's stock must come from the
        // latest Refresh.
        TMonoSingleton<StoreManager>.Instance.RequestPurchaseShopItem(storeStockInfo.productId, m_stockStores[storeStockInfo], (error, result) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                m_detailPopup.Display(false);
                Refresh();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestPurchaseShopItem failed...\n(type: {0})", error), false, null, null, false);
            }
        }, false);
    }

    /// <summary>
    /// A remaining VIP refresh is used first; otherwise the first store's renew cost is paid.
    /// </summary>
    public void OnClickRefreshListButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_storeInfos.Count == 0)
        {
            return;
        }

        StoreInfo storeInfo = m_storeInfos[0];
        // A remaining VIP refresh is used even when the currency would be enough.
        bool useVipBenefit = TMonoSingleton<UserManager>.Instance.VipBag.GetBenefitValue(getRefreshBenefitType()) > 0;
        if (!useVipBenefit && !isEnoughResource(storeInfo.renewCostValue, (CurrencyType)storeInfo.renewCostId))
        {
            return;
        }

        // The first flag asks for payment, the second for the VIP benefit, and exactly one is
        // true. Only the first store's id is refreshed.
        TMonoSingleton<StoreManager>.Instance.RequestUpdateShop(!useVipBenefit, useVipBenefit, getStoreType(), (StoreManager.StoreIDType)storeInfo.storeId, (error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                if (useVipBenefit)
                {
                    // The local benefit count and currency change only after the server accepts
                    // the refresh.
                    TMonoSingleton<UserManager>.Instance.VipBag.UseBenefit(getRefreshBenefitType(), 1);
                }
                else
                {
                    // Subtracts the renew cost captured before the request was sent.
                    TMonoSingleton<UserManager>.Instance.AddResource(-storeInfo.renewCostValue, (CurrencyType)storeInfo.renewCostId);
                }
                Refresh();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestUpdateShop failed...\n(type: {0})", error), false, null, null, false);
            }
        });
    }

    #endregion
}
