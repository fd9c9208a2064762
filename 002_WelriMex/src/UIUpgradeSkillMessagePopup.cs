/*
 * Shows the next skill level, its description and its price for an upgrade, reporting index 0 for
 * cancel and 1 for okay to the delegate before closing.
 */
using UnityEngine;
using UnityEngine.UI;

using PelbeLor.Library;
using WelriMex.Logic;

public class UIUpgradeSkillMessagePopup : UIPopupBase {

    [SerializeField] private Text m_textNextSkillLevel;
    [SerializeField] private Text m_textNextSkillDescription;
    [SerializeField] private Image m_imageCurrencyIcon;
    [SerializeField] private Text m_textPrice;

    public void DrawPopup(int nextSkillLevel, string nextSkillDescription, CurrencyType type, int price) {
        m_textNextSkillLevel.text = string.Format("Lv.{0}", nextSkillLevel);
        m_textNextSkillDescription.text = nextSkillDescription;
        // "n0" adds group separators and no decimals, e.g. 12500 becomes "12,500" under an English
        // culture.
        m_textPrice.text = price.ToString("n0");
    }

    public void CancelButtonClicked() {
        buttonClickEvent(0, true);
    }

    public void OkayButtonClicked() {
        buttonClickEvent(1, true);
    }

}
