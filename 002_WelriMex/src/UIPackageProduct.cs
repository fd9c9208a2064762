/*
 * Shows one package product. SetStorePackageInfo fills the icon, description and price from the
 * package info and its IAP data, then calls UpdateProductUI. UpdateProductUI may overwrite the
 * price or description with purchase-limit text according to the buy type, runs the timer
 * coroutine for time-limited packages, and grays the card out when StoreManager reports it cannot
 * be bought. OnClickSlot passes this component to the callback stored by SetSelectedEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

using UnityEngine;
using UnityEngine.UI;

public class UIPackageProduct : MonoBehaviour
{
    #region Declaration

    [SerializeField] private Image m_imageProductIcon;
    [SerializeField] private Image m_imageProductBackground;
    [SerializeField] private Image m_imageProductBackground2;

    [SerializeField] private Text m_textProductName;
    [SerializeField] private Text m_textProductDescription;
    [SerializeField] private Text m_textPrice;
    [SerializeField] private Text m_textPriceShadow;
    [SerializeField] private Material m_materialGrayscale;

    /// <summary>
    /// Must be set before UpdateProductUI runs, since that method reads buyType and the timestamps
    /// from it.
    /// </summary>
    private StorePackageInfo m_storePackageInfo;
    private Action<UIPackageProduct> m_onSelected;

    #endregion
    #region Public Method

    public StorePackageInfo GetStorePackageInfo()
    {
        return m_storePackageInfo;
    }

    public void SetStorePackageInfo(StorePackageInfo storePackageInfo)
    {
        m_storePackageInfo = storePackageInfo;

        setProductIcon(TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<Sprite>("packageproduct", storePackageInfo.productImg));
        // The name label is always cleared; only the icon, description and price carry content.
        setProductName(string.Empty);
        setProductDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(storePackageInfo.desc));

        // The indexer throws KeyNotFoundException if iapId has no entry in the IAP table.
        IAPData iapData = TMonoSingleton<LogicDataManager>.Instance.IAPDataStorage.IAPDataDict[(int)storePackageInfo.iapId];

        // price_kr is shown as it is, with no extra formatting.
        string priceText = iapData.price_kr;

        setProductRealCashPrice(priceText);

        UpdateProductUI();
    }

    private void setGrayscale(bool grayscale)
    {
        m_imageProductBackground.material = (grayscale) ? m_materialGrayscale : null;
        m_imageProductBackground2.material = (grayscale) ? m_materialGrayscale : null;
        m_imageProductIcon.material = (grayscale) ? m_materialGrayscale : null;
    }

    private void setProductIcon(Sprite sprite)
    {
        m_imageProductIcon.EnableSprite(sprite, true);
    }

    private void setProductName(string name)
    {
        m_textProductName.text = name;
    }

    private void setProductDescription(string description)
    {
        m_textProductDescription.text = description;
    }

    private void setProductRealCashPrice(string price)
    {
        string priceText = price;

        m_textPrice.text = priceText;
        m_textPriceShadow.text = priceText;
        // The colour is reset to white to undo the red that UpdateProductUI sets when purchase is
        // blocked.
        m_textPrice.color = Color.white;
    }

    public void UpdateProductUI()
    {
        // Stopping by name ends a countdown from an earlier call. Stopping by string works only
        // for coroutines started with the string overload, which is how timer is started below.
        StopCoroutine("timer");

        StorePackageBuyType buyType = (StorePackageBuyType)m_storePackageInfo.buyType;

        switch (buyType)
        {
            case StorePackageBuyType.kOnceAtTime:
                {
                    if (!TMonoSingleton<StoreManager>.Instance.CanPurchasePackage(m_storePackageInfo))
                    {
                        // Time left until availableTimestamp, shown as whole days. For example,
                        // 2.4 days formats with n0 as "2".
                        System.TimeSpan waitTime = TimeUtility.GetTimeFromTimestamp(m_storePackageInfo.availableTimestamp) - System.DateTime.UtcNow;
                        string priceText = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductonceattimetime"), waitTime.TotalDays.ToString("n0"));
                        m_textPrice.text = priceText;
                        m_textPriceShadow.text = priceText;
                        m_textPrice.color = Color.red;
                    }
                }
                break;
            case StorePackageBuyType.kCountLimitAccount:
                {
                    // Appends count over limit, for example "… 1/3" when buyCount is 1 and
                    // buyValue is 3.
                    string description = string.Format("{0} <color=#FFFFFF>{1}/{2}</color>", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductcountlimitaccount"), m_storePackageInfo.buyCount, m_storePackageInfo.buyValue);
                    m_textProductDescription.text = description;
                }
                break;
            case StorePackageBuyType.kCountLimitMonthly:
                {
                    string description = string.Format("{0} <color=#FFFFFF>{1}/{2}</color>", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductcountlimitmonthly"), m_storePackageInfo.buyCount, m_storePackageInfo.buyValue);
                    m_textProductDescription.text = description;
                }
                break;
            case StorePackageBuyType.kCountLimitTime:
                DateTime storeEndDateTime = TimeUtility.GetTimeFromTimestamp(m_storePackageInfo.endTimestamp);
                System.TimeSpan deltaTime = storeEndDateTime - DateTime.UtcNow;
                // The countdown starts only if the end time is still ahead. It also needs an
                // active object, because Unity cannot start a coroutine on an inactive one; in
                // that case the description keeps the text from SetStorePackageInfo.
                if (deltaTime.TotalSeconds > 0)
                {
                    if (this.gameObject.activeInHierarchy == true)
                    {
                        StartCoroutine("timer", storeEndDateTime);
                    }
                }
                else
                {
                    string description = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductcountlimittime");
                    m_textProductDescription.text = description;
                }
                break;
            case StorePackageBuyType.kInfinite:
                break;
        }
        // Runs for every buy type, including kInfinite, so the grayscale state always follows
        // CanPurchasePackage.
        setGrayscale(!TMonoSingleton<StoreManager>.Instance.CanPurchasePackage(m_storePackageInfo));
    }

    /// <summary>
    /// Rewrites the countdown every frame until endTime passes. Hours come from TotalHours, so they
    /// can exceed 24: for 26h 5m 9s left, the text shows 26:05:09.
    /// </summary>
    private IEnumerator timer(DateTime endTime)
    {
        System.TimeSpan deltaTime = endTime - DateTime.UtcNow;
        while (deltaTime.TotalSeconds > 0d)
        {
            string description = string.Format("{0} : <color=#EC3818>{1:0}:{2:00}:{3:00}</color>",
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductcountlimittime"),
                (int)deltaTime.TotalHours,
                deltaTime.Minutes,
                deltaTime.Seconds
            );

            m_textProductDescription.text = description;

            yield return null;

            deltaTime = endTime - DateTime.UtcNow;
        }
        // After the deadline it waits one more frame, then leaves the plain time-limit text
        // without numbers.
        yield return null;
        m_textProductDescription.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_packageproductcountlimittime");
    }

    public void SetSelectedEvent(Action<UIPackageProduct> onSelected)
    {
        m_onSelected = onSelected;
    }

    #endregion
    #region Interface Implementation
    /// <summary>
    /// Does nothing if no selection callback has been set.
    /// </summary>
    public void OnClickSlot()
    {
        if (m_onSelected != null)
        {
            m_onSelected(this);
        }
    }

    #endregion
}
