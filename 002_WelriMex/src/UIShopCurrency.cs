using UnityEngine;

/// <summary>
/// The currency shop; OnTab picks the product group shown.
/// </summary>
public class UIShopCurrency : UIBase
{
    [SerializeField] private TabView m_tabView;

    public override void Initialize()
    {
        m_isInitialized = true;
        m_tabView.Initialize(true);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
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

    public void OnTab(int tabIndex)
    {
        m_tabView.Tab(tabIndex);
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
