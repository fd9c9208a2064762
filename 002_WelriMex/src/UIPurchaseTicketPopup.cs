/*
 * Fills a ticket offer's body, description and price, then hands the player's answer to
 * UIPopupBase's buttonClickEvent as cancelButtonIndex or 1.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Offers to buy a ticket for a price; cancel reports 0, buy 1.
/// </summary>
public class UIPurchaseTicketPopup : UIPopupBase
{
    [SerializeField] private Text m_textBody;
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Text m_textPrice;

    public void DrawPopup(string body, string description, CurrencyType currencyType, int price)
    {
        m_textBody.text = body;
        m_textDescription.text = description;
        // Shown with thousands separators and no decimals, so 2500 reads 2,500 in an English
        // culture.
        m_textPrice.text = price.ToString("n0");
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
