using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;

/// <summary>
/// The currency shop; OnTab picks the product group shown (ShopGoodGroup): the package offers, or the
/// products of one currency store. Real-money products go through the platform store, the others are
/// bought with in-game currency. It also shows the player's VIP grade and its benefits.
/// </summary>
public class UIShopCurrency : UIBase
{
    [SerializeField] private TabView m_tabView;
    [SerializeField] private List<UICurrencyProduct> m_products;
    [SerializeField] private List<UIPackageProduct> m_packageProducts;
    [SerializeField] private Text m_textVipGrade;
    [SerializeField] private List<UIBenefit> m_benefits;
    // The character that the character screen's purchase buttons offer first on the gold and cash tabs (0: none), its
    // tile's product, and what is done once it is bought.
    private int m_characterDataId;
    private ProductData m_characterProduct;
    private System.Action m_characterPurchased;

    public override void Initialize()
    {
        m_isInitialized = true;
        m_tabView.Initialize(true);
        for (int i = 0; i < m_products.Count; i++)
        {
            m_products[i].SetSelectedEvent(onSelectedProduct);
        }
        for (int i = 0; i < m_packageProducts.Count; i++)
        {
            m_packageProducts[i].SetSelectedEvent(onSelectedPackage);
        }
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The screen type is the tab shown first.
    /// </summary>
    public override void Display(int type = 0)
    {
        base.Display(type);
        m_characterDataId = 0;
        displayVip(TMonoSingleton<UserManager>.Instance.VIP);
        OnTab(type);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kCurrency;
    }

    void OnEnable()
    {
        TMonoSingleton<UserManager>.Instance.VIPChanged += displayVip;
    }

    void OnDisable()
    {
        TMonoSingleton<UserManager>.Instance.VIPChanged -= displayVip;
    }

    public void OnTab(int tabIndex)
    {
        m_tabView.Tab(tabIndex);
        // The package tab shows only package tiles, the store tabs only product tiles.
        for (int i = 0; i < m_packageProducts.Count; i++)
        {
            m_packageProducts[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_products.Count; i++)
        {
            m_products[i].gameObject.SetActive(false);
        }
        if (tabIndex == (int)ShopGoodGroup.kPackage)
        {
            TMonoSingleton<StoreManager>.Instance.RequestPackageStoreData((error) =>
            {
                if (string.IsNullOrEmpty(error))
                {
                    drawPackages();
                }
            });
        }
        else if (m_characterDataId != 0 && (tabIndex == (int)ShopGoodGroup.kCharacterGold || tabIndex == (int)ShopGoodGroup.kCharacterCash))
        {
            drawCharacter(tabIndex == (int)ShopGoodGroup.kCharacterCash);
            drawProducts(getStoreId(tabIndex), 1);
        }
        else
        {
            drawProducts(getStoreId(tabIndex), 0);
        }
    }

    /// <summary>
    /// The character screen's purchase buttons: until the shop is displayed again, the gold and cash tabs offer the
    /// character first, at its gold_cost or cash_cost.
    /// </summary>
    public void SetCharacter(int characterDataId, System.Action purchased)
    {
        m_characterDataId = characterDataId;
        m_characterPurchased = purchased;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private StoreManager.StoreIDType getStoreId(int tabIndex)
    {
        switch ((ShopGoodGroup)tabIndex)
        {
            case ShopGoodGroup.kStamina:
                return StoreManager.StoreIDType.Currency_Stamina;
            case ShopGoodGroup.kCash:
                return StoreManager.StoreIDType.Currency_Cash;
            default:
                return StoreManager.StoreIDType.Currency_Gold;
        }
    }

    private void drawCharacter(bool isCash)
    {
        CharacterData characterData = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[m_characterDataId];
        m_characterProduct = new ProductData();
        m_characterProduct.name = characterData.name;
        m_characterProduct.count = 1;
        m_characterProduct.cost_ID = (int)(isCash ? CurrencyType.kCash : CurrencyType.kGold);
        m_characterProduct.cost_value = isCash ? characterData.cash_cost : characterData.gold_cost;
        m_products[0].gameObject.SetActive(true);
        m_products[0].SetProductData(0, m_characterProduct);
    }

    /// <summary>
    /// The products of the store in table order, from the given tile on, as many as there are tiles.
    /// </summary>
    private void drawProducts(StoreManager.StoreIDType storeId, int index)
    {
        foreach (KeyValuePair<int, ProductData> product in TMonoSingleton<LogicDataManager>.Instance.ProductDataStorage.ProductDataDict)
        {
            if (product.Value.store_ID == (int)storeId && index < m_products.Count)
            {
                m_products[index].gameObject.SetActive(true);
                m_products[index].SetProductData(product.Key, product.Value);
                ++index;
            }
        }
    }

    private void drawPackages()
    {
        List<StorePackageInfo> packages = TMonoSingleton<StoreManager>.Instance.PackageStoreList;
        for (int i = 0; m_tabView.CurrentActiveTabIndex == (int)ShopGoodGroup.kPackage && i < m_packageProducts.Count; i++)
        {
            m_packageProducts[i].gameObject.SetActive(i < packages.Count);
            if (i < packages.Count)
            {
                m_packageProducts[i].SetStorePackageInfo(packages[i]);
            }
        }
    }

    private void displayVip(int grade)
    {
        m_textVipGrade.text = string.Format("VIP {0}", grade);
        VipData vipData;
        TMonoSingleton<LogicDataManager>.Instance.VipDataStorage.VipDataDict.TryGetValue(grade, out vipData);
        List<VipBenefitData> benefits = vipData == null ? new List<VipBenefitData>() : new List<VipBenefitData>(vipData.benefitData.Values);
        for (int i = 0; i < m_benefits.Count; i++)
        {
            m_benefits[i].Display(i < benefits.Count);
            if (i < benefits.Count)
            {
                m_benefits[i].SetBenefit(benefits[i]);
            }
        }
    }

    private void onSelectedProduct(int productId, ProductData productData)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (productData.cost_ID == (int)CurrencyType.kRealCash)
        {
            purchaseRealCash(productData.cost_value, null);
            return;
        }

        CurrencyType currencyType = (CurrencyType)productData.cost_ID;
        if (!TMonoSingleton<UserManager>.Instance.IsEnoughResource(productData.cost_value, currencyType))
        {
            PopupViewDelegate alertDelegate = new PopupViewDelegate();
            alertDelegate.ButtonClicked += (int index) =>
            {
                if (index == 1)
                {
                    OnTab((currencyType == CurrencyType.kGold) ? (int)ShopGoodGroup.kGold : (int)ShopGoodGroup.kCash);
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString((currencyType == CurrencyType.kGold) ? "message_notenoughgold" : "message_notenoughcash"), true, alertDelegate);
            return;
        }

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        popupViewDelegate.ButtonClicked += (int index) =>
        {
            if (index == 1 && productData == m_characterProduct)
            {
                purchaseCharacter(currencyType, productData.cost_value);
            }
            else if (index == 1)
            {
                TMonoSingleton<StoreManager>.Instance.RequestPurchaseShopItem((uint)productId, (StoreManager.StoreIDType)productData.store_ID, (error, result) =>
                {
                    if (!string.IsNullOrEmpty(error))
                    {
                        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestPurchaseShopItem failed...\n(type: {0})", error), false, null, null, false);
                    }
                });
            }
        };
        string productName = string.Format("<color=#FDC002>{0}</color>", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(productData.name));
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayPurchasePopup(string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_purchasecurrency"), productName), currencyType, productData.cost_value, popupViewDelegate);
    }

    /// <summary>
    /// The server unlocks the character; the price is taken as the shop's other buys take theirs.
    /// </summary>
    private void purchaseCharacter(CurrencyType currencyType, int price)
    {
        TMonoSingleton<UserManager>.Instance.RequestCharacterUnlock(m_characterDataId, false, currencyType == CurrencyType.kCash, (error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                TMonoSingleton<UserManager>.Instance.AddResource(-price, currencyType);
                m_characterDataId = 0;
                OnTab(m_tabView.CurrentActiveTabIndex);
                m_characterPurchased();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestCharacterUnlock failed...\n(type: {0})", error), false, null, null, false);
            }
        });
    }

    private void onSelectedPackage(UIPackageProduct packageProduct)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        StorePackageInfo storePackageInfo = packageProduct.GetStorePackageInfo();
        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        popupViewDelegate.ButtonClicked += (int index) =>
        {
            if (index == 1 && TMonoSingleton<StoreManager>.Instance.CanPurchasePackage(storePackageInfo))
            {
                purchaseRealCash((int)storePackageInfo.iapId, () =>
                {
                    TMonoSingleton<StoreManager>.Instance.AddBuyCount(storePackageInfo, 1);
                    packageProduct.UpdateProductUI();
                });
            }
        };
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayPackageDetailPopup(storePackageInfo, popupViewDelegate);
    }

    /// <summary>
    /// Pays through the platform store; the server credits a validated purchase, a failed one is told.
    /// </summary>
    private void purchaseRealCash(int iapDataId, System.Action purchased)
    {
#if UNITY_IOS
        PurchasePlatformType platformType = PurchasePlatformType.kApple;
#else
        PurchasePlatformType platformType = PurchasePlatformType.kGoogle;
#endif
        TMonoSingleton<StoreManager>.Instance.PurchaseReadyRequest(iapDataId, platformType, (error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                if (null != purchased)
                {
                    purchased();
                }
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("Purchase failed...\n(type: {0})", error), false, null, null, false);
            }
        });
    }
}
