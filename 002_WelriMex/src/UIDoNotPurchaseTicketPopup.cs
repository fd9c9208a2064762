using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells that no more tickets can be bought; its one button closes it.
/// </summary>
public class UIDoNotPurchaseTicketPopup : UIPopupBase
{
    [SerializeField] private Text m_textBody;
    [SerializeField] private Text m_textDescription;

    public void DrawPopup(string body, string description)
    {
        m_textBody.text = body;
        m_textDescription.text = description;
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
