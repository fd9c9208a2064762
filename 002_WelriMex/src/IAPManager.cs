using System;
using PelbeLor.Library;
using UnityEngine.Purchasing;
using WelriMex.Data;

/// <summary>
/// The store of the platform: registers the products of the IAP data and buys them. A purchase is paid
/// only when the store says so; the server then validates the receipt (StoreManager).
/// </summary>
public class IAPManager : TMonoSingleton<IAPManager>, IStoreListener
{
    public static event Action<PurchaseEventArgs> ProcessPurchaseEvent;
    public static event Action<string, PurchaseFailureReason> PurchaseFailedEvent;

    private IStoreController m_storeController;
    private Action m_initialized;
    private Action<bool, PurchaseEventArgs, string> m_purchaseDone;

    public override void Initialize()
    {
        Reinitialize(null);
    }

    public bool IsInitialized()
    {
        return null != m_storeController;
    }

    /// <summary>
    /// initialized runs once the store is ready, never when it fails.
    /// </summary>
    public void Reinitialize(Action initialized)
    {
        m_initialized = initialized;
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (IAPData iapData in LogicDataManager.Instance.IAPDataStorage.IAPDataDict.Values)
        {
            builder.AddProduct(iapData.google, ProductType.Consumable);
            if (iapData.apple != iapData.google)
            {
                builder.AddProduct(iapData.apple, ProductType.Consumable);
            }
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// done gets (true, purchase, "") when the store has been paid, else (false, null, the failure reason).
    /// </summary>
    public void Purchase(string productId, string developerPayload, Action<bool, PurchaseEventArgs, string> done)
    {
        m_purchaseDone = done;
        m_storeController.InitiatePurchase(productId, developerPayload);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_storeController = controller;
        Action initialized = m_initialized;
        m_initialized = null;
        if (null != initialized)
        {
            initialized();
        }
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        m_storeController = null;
        m_initialized = null;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (null != ProcessPurchaseEvent)
        {
            ProcessPurchaseEvent(e);
        }
        finishPurchase(true, e, string.Empty);
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        if (null != PurchaseFailedEvent)
        {
            PurchaseFailedEvent(null == product ? null : product.definition.id, reason);
        }
        finishPurchase(false, null, reason.ToString());
    }

    private void finishPurchase(bool success, PurchaseEventArgs e, string error)
    {
        Action<bool, PurchaseEventArgs, string> done = m_purchaseDone;
        m_purchaseDone = null;
        if (null != done)
        {
            done(success, e, error);
        }
    }
}
