using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sound and vibration settings, kept in PlayerPrefs.
/// </summary>
public class UISettingsPopup : UIPopupBase
{
    private const string vibrationKey = "settings_combofailedvibration";

    /// <summary>
    /// Whether the phone vibrates when a spin makes no combo; on unless the player turned it off.
    /// </summary>
    public static bool ComboFailedVibration
    {
        get { return PlayerPrefs.GetInt(vibrationKey, 1) == 1; }
        set { PlayerPrefs.SetInt(vibrationKey, value ? 1 : 0); }
    }

    [SerializeField] private Toggle m_toggleBGM;
    [SerializeField] private Toggle m_toggleVibration;

    public void DrawPopup()
    {
        m_toggleBGM.isOn = !SoundManager.Instance.BGMMute;
        m_toggleVibration.isOn = ComboFailedVibration;
    }

    public void OnClickBGMToggle()
    {
        SoundManager.Instance.BGMMute = !m_toggleBGM.isOn;
    }

    public void OnClickVibrationToggle()
    {
        ComboFailedVibration = m_toggleVibration.isOn;
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
