using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the energy the repeated story run waits for; the back key is ignored and stop closes it.
/// </summary>
public class UIRepeatStoryDungeonWaitForChargePopup : UIPopupBase
{
    [SerializeField] private Text m_textRequireStamina;

    public void DrawPopup(int requireStamina)
    {
        m_textRequireStamina.text = requireStamina.ToString();
    }

    public void OnClickStopButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
