using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the energy the repeated story run waits for; the back key is ignored. It closes itself once
/// stamina is charged; stop ends the repeat run and closes it.
/// </summary>
public class UIRepeatStoryDungeonWaitForChargePopup : UIPopupBase
{
    [SerializeField] private Text m_textRequireStamina;

    private int m_requireStamina;

    public void DrawPopup(int requireStamina)
    {
        m_requireStamina = requireStamina;
        m_textRequireStamina.text = requireStamina.ToString();
    }

    private void Update()
    {
        if (UserManager.Instance.Stamina >= m_requireStamina)
        {
            DestroyPopup();
        }
    }

    public void OnClickStopButton()
    {
        DungeonManager.Instance.repeatStoryDungeonData.Stop();
        buttonClickEvent(cancelButtonIndex);
    }
}
