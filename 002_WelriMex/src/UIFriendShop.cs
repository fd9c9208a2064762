/*
 * Runs the friend-point shop panel, which shows a list of random stock items that expires at a
 * server timestamp and can be renewed early. Refresh reads the cached StoreInfo from StoreManager,
 * or requests it when missing, and then fills the slots, the renew cost, the refresh-button mode
 * and the friend-point total. Update counts down to expiry and asks StoreManager to reload. The
 * panel redraws when StoreManager raises StoreDataUpdated for the Friend_Random store, but only
 * while it is enabled. Purchases and paid or VIP-benefit renewals go through StoreManager
 * requests; on success they redraw this panel and the friend UI's point display.
 */
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIFriendShop : MonoBehaviour
{
    [SerializeField]
    private List<UIBlackMarketSlot> m_slots;

    [SerializeField]
    private Text m_textRemainingTimeForRefresh;

    [SerializeField]
    private Text m_textRemainingTimeForRefreshShadow;

    [SerializeField]
    private Text m_textRefreshCost;

    [SerializeField]
    private Text m_textRefreshCostShadow;

    [SerializeField]
    private UIShopBlackMarketDetailPopup m_detailPopup;

    /// <summary>
    /// Cached store data for the Friend_Random store. It stays null until updateStoreInfo finds or
    /// loads it, and Update does nothing while it is null.
    /// </summary>
    private StoreInfo m_randomStoreInfo;

    private StoreManager.StoreIDType m_currentSelectedStoreType;

    /// <summary>
    /// Set while an expiry reload is in flight, so Update stops polling and does not send a new
    /// request every frame.
    /// </summary>
    private bool m_isRefreshing = false;

    /// <summary>
    /// Returns true when the back press was used to close the open detail popup; false lets the
    /// caller handle it.
    /// </summary>
    public bool OnBackPressed()
    {
        if (m_detailPopup.gameObject.activeSelf)
        {
            m_detailPopup.Display(false);

            return true;
        }

        return false;
    }

    void Update()
    {
        if (m_randomStoreInfo != null && m_isRefreshing == false)
        {
            // Seconds left until expiry. For example, expiry 90 seconds ahead gives 90, and once
            // the timestamp passes the value goes negative and a reload starts.
            double refreshTimerValue = (TimeUtility.GetTimeFromTimestamp(m_randomStoreInfo.expireTimestamp) - DateTime.UtcNow).TotalSeconds;
            string refreshTimerString = CommonDCUILogic.GetRemainingTimeString(refreshTimerValue);
            setRemainingTimeForRefresh(refreshTimerString);
            if (refreshTimerValue < 0)
            {
                // The flag is cleared only in the completion callback. If that callback never
                // runs, the countdown stays frozen.
                m_isRefreshing = true;
                TMonoSingleton<StoreManager>.Instance.CheckShouldRefreshStoreData(() =>
                {
                    m_isRefreshing = false;
                });
            }
        }
    }

    void OnEnable()
    {
        // The static event is subscribed on enable and removed on disable, so a hidden panel does
        // not redraw and the event does not keep calling this component after it is disabled.
        StoreManager.StoreDataUpdated += storeDataUpdated;
    }

    void OnDisable()
    {
        StoreManager.StoreDataUpdated -= storeDataUpdated;
    }

    void storeDataUpdated(StoreManager.StoreIDType storeType)
    {
        // Updates for other store types are ignored.
        if (storeType == StoreManager.StoreIDType.Friend_Random)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Order matters only in that the point total and the refresh-button mode come from UserManager
    /// and VIP data, while the slots and cost may fill in later if updateStoreInfo has to wait for
    /// a request.
    /// </summary>
    public void Refresh()
    {
        UpdateFriendPoint();
        updateStoreInfo();
        setRefreshButtonMode();
    }

    void updateStoreInfo()
    {
        m_randomStoreInfo =
            TMonoSingleton<StoreManager>.Instance.GetStoreInfoData(StoreType.kSocial,
                StoreManager.StoreIDType.Friend_Random);
        // With no cached data, a loading indicator is shown and the shop data is requested. The
        // indicator is hidden again on both success and failure. On failure m_randomStoreInfo
        // stays null, so the countdown stays idle.
        if (m_randomStoreInfo == null)
        {
            UIIndicator.Display(true);
            TMonoSingleton<StoreManager>.Instance.RequestShopData(StoreType.kSocial, (error) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    m_randomStoreInfo =
                        TMonoSingleton<StoreManager>.Instance.GetStoreInfoData(StoreType.kSocial,
                            StoreManager.StoreIDType.Friend_Random);
                    setFriendStoreSlots();
                    setRefreshButton((int)m_randomStoreInfo.renewCostValue);

                    UIIndicator.Display(false);
                }
                else
                {
                    TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(
                        string.Format("RequestShopData failed...\n(type: {0})", error), false,
                        null, null, false);
                    UIIndicator.Display(false);
                }
            });
        }
        else
        {
            setFriendStoreSlots();
            setRefreshButton((int)m_randomStoreInfo.renewCostValue);
        }
    }

    void setFriendStoreSlots()
    {
        // Slots beyond the stock count are hidden. For example, 6 slots and 4 stock entries show
        // slots 0 to 3 and hide slots 4 and 5.
        for (int i = 0; i < m_slots.Count; i++)
        {
            if (i < m_randomStoreInfo.stockBoxInfo.stockList.Count)
            {
                m_slots[i].SetIndex(i);
                m_slots[i].SetSelectedSlotEvent(onSelectedRandomProduct);
                // The second argument is true only when both the renew cost id and the renew cost
                // value are zero.
                m_slots[i].SetProductSlot(m_randomStoreInfo.stockBoxInfo.stockList[i],
                    m_randomStoreInfo.renewCostId == 0 && m_randomStoreInfo.renewCostValue == 0);
                m_slots[i].Display(true);

            }
            else
            {
                m_slots[i].Display(false);
            }
        }
    }

    void onSelectedRandomProduct(int index, StoreStockInfo storeStockInfo)
    {
        if (storeStockInfo != null)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

            // Remembered so that the purchase request names the store the selected item came from.
            m_currentSelectedStoreType = StoreManager.StoreIDType.Friend_Random;
            m_detailPopup.SetStoreStockInfo(storeStockInfo);
            m_detailPopup.Display(true);
        }
    }

    void setRefreshButton(int price)
    {
        m_textRefreshCost.text = price.ToString();
        m_textRefreshCostShadow.text = price.ToString();
    }

    public void OnClickDetailPopupPurchaseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        StoreStockInfo storeInfo = m_detailPopup.CurrentStoreStockInfo;
        // The friend-point cost is checked on the client before any request is sent. Without
        // enough points, only a message is shown.
        if (!TMonoSingleton<UserManager>.Instance.IsEnoughResource((int)storeInfo.costValue, CurrencyType.kFriendPoint))
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughfriendpoints"));
            return;
        }

        TMonoSingleton<StoreManager>.Instance.RequestPurchaseShopItem(storeInfo.productId, m_currentSelectedStoreType,
            (error, result) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    m_detailPopup.Display(false);
                    // After a successful purchase the popup closes, this panel reloads, and the
                    // friend screen's separate point label is updated as well.
                    Refresh();
                    var friendUI = (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kFriend) as UIFriend);
                    friendUI.UpdateFriendPoint();
                }
                else
                {
                    TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(
                        string.Format("Purchase random friend shop item failed...\n(type: {0})", error), false,
                        null, null, false);
                }
            }, false);
    }

    void setRemainingTimeForRefresh(string remainingTimeFormatString)
    {
        m_textRemainingTimeForRefresh.text = remainingTimeFormatString;
        m_textRemainingTimeForRefreshShadow.text = remainingTimeFormatString;
    }

    public void OnClickRefreshListButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        // A positive VIP benefit value takes priority over paying. In that case no balance check
        // is made, and the request is flagged as a benefit use rather than a paid one.
        var useVipBenefit = TMonoSingleton<UserManager>.Instance.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate) > 0;
        if (useVipBenefit || checkCanFriendRandomStoreRefresh())
        {
            TMonoSingleton<StoreManager>.Instance.RequestUpdateShop(!useVipBenefit, useVipBenefit,
                StoreType.kSocial, StoreManager.StoreIDType.Friend_Random, (error) =>
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        if (useVipBenefit)
                        {
                            // The local balance is adjusted only after the server reports success:
                            // one benefit use is consumed, or the renew cost is subtracted. For
                            // example, a cost of 50 becomes AddResource(-50, currency). This
                            // happens before Refresh, so the redraw shows the new balance.
                            TMonoSingleton<UserManager>.Instance.VipBag.UseBenefit(VipBenefitType.kSocialStoreUpdate, 1);
                        }
                        else
                        {
                            TMonoSingleton<UserManager>.Instance.AddResource(-(int)m_randomStoreInfo.renewCostValue,
                                (CurrencyType)m_randomStoreInfo.renewCostId);
                        }
                        Refresh();
                        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kFriend) as UIFriend).UpdateFriendPoint();
                    }
                    else
                    {
                        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(
                            string.Format("RequestUpdateShop (RandomFriend) failed...\n(Type: {0})", error), false,
                            null, null, false);
                    }
                });
        }
    }

    /// <summary>
    /// The currency comes from renewCostId and the amount from renewCostValue. A shortfall shows
    /// the not-enough-friend-points message for any currency and blocks the request.
    /// </summary>
    bool checkCanFriendRandomStoreRefresh()
    {
        var currntType = (CurrencyType)m_randomStoreInfo.renewCostId;
        int value = (int)m_randomStoreInfo.renewCostValue;

        if (TMonoSingleton<UserManager>.Instance.IsEnoughResource(value, currntType) == false)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughfriendpoints"));

            return false;
        }

        return true;
    }

    [SerializeField] protected GameObject m_objectChargeRefresh;
    [SerializeField] protected GameObject m_objectFreeRefresh;

    [SerializeField] protected Text m_textFreeRefresh;
    [SerializeField] protected Text m_textFreeRefreshShadow;

    private void setRefreshButtonMode()
    {
        // The current benefit value both chooses the mode and is shown as the remaining count. The
        // maximum comes from the VIP table entry for the user's VIP level at benefit key 16. For
        // example, 2 left out of 3 shows as the label followed by "2/3".
        var blackMarketRefreshMax = TMonoSingleton<UserManager>.Instance.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate);
        if (blackMarketRefreshMax > 0)
        {
            int benefitId = 16;
            int remainRefreshCount = blackMarketRefreshMax;
            var benefitData = TMonoSingleton<LogicDataManager>.Instance.VipDataStorage.VipDataDict[TMonoSingleton<UserManager>.Instance.VIP].benefitData[benefitId];
            string text = string.Format("{0} <color=#FEB104>{1}</color>/{2}",
                    TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_vipbenefitrefreshmarketbutton"),
                    remainRefreshCount, benefitData.benefit_value);

            m_textFreeRefresh.text = text;
            m_textFreeRefreshShadow.text = text;

            m_objectFreeRefresh.SetActive(true);
            m_objectChargeRefresh.SetActive(false);
        }
        else
        {
            m_objectChargeRefresh.SetActive(true);
            m_objectFreeRefresh.SetActive(false);
        }
    }

    [SerializeField]
    private Text m_textFriendPoint;

    [SerializeField]
    private Text m_textFriendPointShadow;

    /// <summary>
    /// Shows the balance against the global cap. For example, 120 points with an fp_max of 200
    /// reads "120/200", with the cap part coloured.
    /// </summary>
    public void UpdateFriendPoint()
    {
        var friendPoint = TMonoSingleton<UserManager>.Instance.FriendPoint;
        var maxValue = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.fp_max;
        var text = string.Format("{0}<color=#F9B402FF>/{1}</color>", friendPoint, maxValue);

        m_textFriendPoint.text = text;
        m_textFriendPointShadow.text = text;
    }
}
