using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message popup with one (okay) or two (cancel, okay) buttons; cancel reports 0, okay 1.
/// </summary>
public class UIAlertPopup : UIPopupBase
{
    [SerializeField] private Text m_textBody;
    [SerializeField] private GameObject m_objectCancelButton;
    [SerializeField] private Text m_textCancelButton;
    [SerializeField] private Text m_textOkayButton;

    /// <summary>
    /// buttonMessage holds the cancel label first and the okay label last.
    /// </summary>
    public void DrawPopup(string body, bool useTwoButton, string[] buttonMessage, bool isMiddleLeft)
    {
        m_textBody.text = body;
        m_objectCancelButton.SetActive(useTwoButton);
        m_textCancelButton.text = buttonMessage[0];
        m_textOkayButton.text = buttonMessage[buttonMessage.Length - 1];
    }

    public void CancelButtonClicked()
    {
        buttonClickEvent(cancelButtonIndex);
    }

    public void OkayButtonClicked()
    {
        buttonClickEvent(1);
    }
}
