/*
 * Shop hub view, also reporting itself as kShop. Open initializes the view, activates it and opens
 * the embedded normal shop view; Close deactivates only this object and sends its closed event.
 * Each button plays the small-button sound and then closes the view, opens the kCurrency view with
 * display argument 2 or 0, or opens the black market.
 */
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class UIShop : UIBase
{
    #region Declaration

    // The normal shop's menu (UINormalShop, also kShop) is part of the hub: it leads to the summon screen.
    [SerializeField] private UINormalShop m_normalShopView;

    #endregion
    #region override Method

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        base.gameObject.SetActive(true);
        // Close below does not call the embedded view's Close, so that view sends no closed event
        // of its own.
        m_normalShopView.Open();
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
    }

    public override void Close()
    {
        base.gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override bool OnBackPressed()
    {
        return base.OnBackPressed();
    }

    public override UIType GetUIType()
    {
        return UIType.kShop;
    }

    #endregion
    #region Internal Logic
    #endregion
    #region Protected Method
    #endregion
    #region Private Method
    #endregion
    #region Other Method
    #endregion
    #region Interface Implementation

    public void OnClickCloseViewButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickMainViewCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickMainViewCurrencyShopButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // Uses the same kCurrency view as the package button; the two differ only in the second
        // argument, 2 here and 0 there.
        TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency, 2, false);
    }

    /// <summary>
    /// Despite its name, this handler opens the black market view.
    /// </summary>
    public void OnClickMainViewNormalShopButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        //블랙마켓기능
        TMonoSingleton<UIManager>.Instance.Open(UIType.kBlackMarket, 0, false);
    }

    public void OnClickMainViewPackageShopButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency, 0, false);
    }

    #endregion
}
