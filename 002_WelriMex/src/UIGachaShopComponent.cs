/*
 * Drives one summon store panel. Initialize indexes the serialized buttons by the type each one
 * reports. SetStoreSummonInfo then hides every button, shows and wires only the buttons whose type
 * matches a stock entry, and can swap in a promo background. A button click reaches
 * onClickedGachaButton, which either requests a free summon at once, shows a not-enough-currency
 * alert, or asks for confirmation in a purchase popup before requesting. A non-null server result
 * is handed to the gacha result view, which is then opened. Initialize must run before
 * SetStoreSummonInfo, because setGachaButtons reads the dictionary it builds.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Data;
using WelriMex.Logic;

using UnityEngine;
using UnityEngine.UI;

public class UIGachaShopComponent : MonoBehaviour
{

    #region Declaration

    /// <summary>
    /// Serialized, but SetStoreSummonInfo overwrites it, so GetStoreId returns whichever id was set
    /// last.
    /// </summary>
    [SerializeField] private int m_storeId;
    [SerializeField] private List<UIGachaButton> m_buttons;
    [SerializeField] private Image m_background;

    /// <summary>
    /// Stays null until Initialize runs, so setGachaButtons would throw NullReferenceException if
    /// it were called first.
    /// </summary>
    private Dictionary<UIGachaButton.ButtonType, UIGachaButton> m_buttonDict;
    /// <summary>
    /// Kept so the click handlers, which run later, can read storeId and pass the whole info on to
    /// the result view.
    /// </summary>
    private StoreSummonInfo m_storeSummonInfo;

    #endregion
    #region Public Method

    public void Initialize()
    {
        //버튼초기화
        m_buttonDict = new Dictionary<UIGachaButton.ButtonType, UIGachaButton>();
        for (int i = 0; i < m_buttons.Count; ++i)
        {
            // Dictionary.Add throws ArgumentException if two buttons in m_buttons report the same
            // type, so each type may appear only once in the list.
            m_buttonDict.Add(m_buttons[i].GetButtonType(), m_buttons[i]);
        }
    }

    public int GetStoreId()
    {
        return m_storeId;
    }

    public void SetStoreSummonInfo(int storeId, StoreSummonInfo storeSummonInfo)
    {
        m_storeId = storeId;
        m_storeSummonInfo = storeSummonInfo;

        // Hiding everything first means buttons shown for a previous store stay hidden unless the
        // new stock list names their type again.
        disableAllButtons();
        setGachaButtons(storeSummonInfo.stockList);
        // The background changes only when promoImg has text; otherwise the sprite from an earlier
        // call stays in place.
        if(!string.IsNullOrEmpty(storeSummonInfo.promoImg) )
        {
            Sprite bgSprite = TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<Sprite>("eventbanner", storeSummonInfo.promoImg);
            m_background.EnableSprite(bgSprite, false);
        }
    }

    #endregion
    #region Private Method

    private void setGachaButtons(List<StoreSummonStockInfo> stockList)
    {
        for (int i = 0; i < stockList.Count; ++i)
        {
            UIGachaButton btn;
            // The stock entry's numeric button field is cast to ButtonType. Entries with no
            // matching button are skipped silently, and if two entries map to one button, the
            // later entry's info wins.
            if (m_buttonDict.TryGetValue((UIGachaButton.ButtonType)stockList[i].button, out btn))
            {
                btn.gameObject.SetActive(true);
                btn.SetStoreSummonStockInfo(stockList[i]);
                btn.SetClickEvent(onClickedGachaButton);
            }
        }
    }

    private void disableAllButtons()
    {
        for (int i = 0; i < m_buttons.Count; ++i)
        {
            m_buttons[i].gameObject.SetActive(false);
        }
    }

    private void onClickedGachaButton(StoreSummonStockInfo storeSummonStockInfo)
    {
        // A button value of 1 marks the free summon. It picks the branch below and is also the
        // isFree flag sent with the request and to the result view.
        bool isFree = storeSummonStockInfo.button == 1u;
        CurrencyType currencyType = (CurrencyType)storeSummonStockInfo.costType;

        // This confirmation delegate is used only by the purchase popup on the paid path; popup
        // button index 1 sends the summon request.
        PopupViewDelegate onResponsePopup = new PopupViewDelegate();
        onResponsePopup.ButtonClicked += delegate (int index) {
            if (index == 1)
            {
                // The request uses the stored info's storeId, not m_storeId, together with the
                // stock entry's button value.
                TMonoSingleton<StoreManager>.Instance.RequestSummon(m_storeSummonInfo.storeId, storeSummonStockInfo.button, isFree, delegate (string error, StoreSummonStockBuyResult result)
                {
                    // Only a non-null result opens the result view; the error string is not read
                    // in this branch.
                    if (result == null)
                    {
                        //서버 접속 실패
                    }
                    else
                    {
                        //결과 뿌리기
                        UIShopMonsterCardGachaResult gachaResultView = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGachaResultView) as UIShopMonsterCardGachaResult;
                        gachaResultView.SetResult(result.rewardResult, m_storeSummonInfo, storeSummonStockInfo, isFree);
                        TMonoSingleton<UIManager>.Instance.Open(UIType.kGachaResultView);
                    }
                });
            }
        };

        if (isFree)
        {
            // A free summon is allowed once the current UTC time reaches freeAvaialableTimestamp;
            // before that, only a message is queued and no request is sent.
            if (System.DateTime.UtcNow < TimeUtility.GetTimeFromTimestamp(storeSummonStockInfo.freeAvaialableTimestamp))
            {
                // 무료시간이 아니야
                TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_freegachafaileddescription_1"));
            }
            else
            {
                // Free summons skip the confirmation popup and request immediately, with the same
                // result handling as the confirmed path.
                TMonoSingleton<StoreManager>.Instance.RequestSummon(m_storeSummonInfo.storeId, storeSummonStockInfo.button, isFree, delegate (string error, StoreSummonStockBuyResult result)
                {
                    if (result == null)
                    {
                        //서버 접속 실패
                    }
                    else
                    {
                        //결과 뿌리기
                        UIShopMonsterCardGachaResult gachaResultView = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kGachaResultView) as UIShopMonsterCardGachaResult;
                        gachaResultView.SetResult(result.rewardResult, m_storeSummonInfo, storeSummonStockInfo, isFree);
                        TMonoSingleton<UIManager>.Instance.Open(UIType.kGachaResultView);
                    }
                });
            }
        }
        else
        {
            // The cost is cast to int and checked against the user's balance of the stock entry's
            // currency before any popup is shown.
            if (TMonoSingleton<UserManager>.Instance.IsEnoughResource((int)storeSummonStockInfo.costValue, currencyType) == false)
            {
                //구매 가능한 재화 없음
                PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
                popupViewDelegate.ButtonClicked += delegate (int index) {
                    if (index == 1)
                    {
                        UIShopCurrency currencyShopView = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency, 0, false) as UIShopCurrency;
                        // The alert's button index 1 opens the currency shop on tab 3 for gold and
                        // on tab 2 for any other currency.
                        currencyShopView.OnTab((currencyType == CurrencyType.kGold) ? 3 : 2);
                    };
                };
                // The message key depends on the currency: gold gets message_notenoughgold, and
                // every other type gets message_notenoughcash.
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup((currencyType == CurrencyType.kGold) ? TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughgold") : TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughcash"), true, popupViewDelegate);
            }
            else
            {
                // A button value of 2 is labelled with button_premiumgacha1, and any other paid
                // value with button_premiumgacha10. The label is wrapped in a colour tag and
                // inserted into the message_purchasecurrency template.
                string resourceName = string.Format("<color=#FDC002>{0}</color>", storeSummonStockInfo.button == 2u ? TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_premiumgacha1") : TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_premiumgacha10"));
                string description = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_purchasecurrency"), resourceName);
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayPurchasePopup(
                    description,
                    (CurrencyType)storeSummonStockInfo.costType,
                    (int)storeSummonStockInfo.costValue,
                    onResponsePopup
                );
            }
        }
    }

    #endregion
}
