/*
 * Menu view of the normal shop, reporting itself as kShop. Open runs checkInitialize and then
 * activates the object; Close deactivates it and then sends the closed event. Each button handler
 * plays the small-button sound first. The handlers then close the view, open the currency shop on
 * tab 0, or load summon store data before opening the monster gacha screen. The package shop
 * button only plays the sound.
 */
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class UINormalShop : UIBase
{
    #region Declaration
    #endregion
    #region override Method

    public override void Initialize()
    {
        // Initialize only sets the flag; nothing else needs setting up.
        m_isInitialized = true;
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
        UIShopCurrency currencyShopView = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency, 0, false) as UIShopCurrency;
        // The opened view is cast with as, so a view of another type gives null and OnTab would
        // throw NullReferenceException.
        currencyShopView.OnTab(0);
    }

    public void OnClickMainViewNormalShopButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // The summon screen draws StoreManager.SummonStoreList, so the summon stores are loaded first.
        UIIndicator.Display(true);
        TMonoSingleton<StoreManager>.Instance.RequestSummonStoreData((error) =>
        {
            // The indicator is hidden before the error is checked, so it is removed on both
            // success and failure.
            UIIndicator.Display(false);
            // A null or empty error string counts as success.
            if (string.IsNullOrEmpty(error))
            {
                TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterGacha, 0, false);
            }
            else
            {
                // On failure, the raw error string is shown in an alert instead of opening the
                // gacha screen.
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestSummonStoreData failed...\n(type: {0})", error), false, null, null, false);
            }
        });
    }

    public void OnClickMainViewPackageShopButton()
    {
        // Plays the sound only; no view is opened.
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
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
}
