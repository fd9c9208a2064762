/*
 * Fills a purchase confirmation in one of two layouts and hands the answer to UIPopupBase's
 * buttonClickEvent. DrawPopup shows a priced body with no description, and DrawFreePurchasePopup
 * shows a body and description with the price block hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Asks to confirm a spend of in-game currency (or a free purchase); cancel reports 0, buy 1.
/// </summary>
public class UIPurchasePopup : UIPopupBase
{
    [SerializeField] private Text m_textBody;
    [SerializeField] private Text m_textDescription;
    [SerializeField] private GameObject m_objectPrice;
    [SerializeField] private Text m_textPrice;

    public void DrawPopup(string body, CurrencyType type, int price)
    {
        m_textBody.text = body;
        // Each layout sets every text and the price object, so whichever draw ran last decides
        // what shows.
        m_textDescription.text = string.Empty;
        m_objectPrice.SetActive(true);
        m_textPrice.text = price.ToString("n0");
    }

    public void DrawFreePurchasePopup(string body, string description)
    {
        m_textBody.text = body;
        m_textDescription.text = description;
        m_objectPrice.SetActive(false);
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
