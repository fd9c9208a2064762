using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// The chosen shop product shown large before it is bought; the shop's purchase button reads the
/// product back from it.
/// </summary>
public class UIShopBlackMarketDetailPopup : MonoBehaviour
{
    [SerializeField] private UIBlackMarketSlot m_slot;

    public StoreStockInfo CurrentStoreStockInfo { get; private set; }

    public void SetStoreStockInfo(StoreStockInfo storeStockInfo)
    {
        CurrentStoreStockInfo = storeStockInfo;
        m_slot.SetProductSlot(storeStockInfo);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
