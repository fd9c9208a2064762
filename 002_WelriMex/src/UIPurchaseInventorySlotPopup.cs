/*
 * Fills an offer of extra inventory slots and hands the player's answer to UIPopupBase's
 * buttonClickEvent: DrawPopup sets all three texts, and the buttons report cancelButtonIndex or 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Offers more inventory slots for a price; cancel reports 0, buy 1.
/// </summary>
public class UIPurchaseInventorySlotPopup : UIPopupBase
{
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Text m_textNumberOfSlots;
    [SerializeField] private Text m_textPrice;

    public void DrawPopup(string description, int numberOfPurchaseSlots, int price)
    {
        m_textDescription.text = description;
        // A count of 5 reads "+5".
        m_textNumberOfSlots.text = string.Format("+{0}", numberOfPurchaseSlots);
        // "n0" groups thousands and drops decimals, so 12000 shows as 12,000 in an English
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
