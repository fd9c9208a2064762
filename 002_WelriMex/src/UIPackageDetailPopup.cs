/*
 * Shows a store package's description text and reports the player's choice through the popup's
 * button event.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Details of a shop package; cancel reports 0, buy 1.
/// </summary>
public class UIPackageDetailPopup : UIPopupBase
{
    [SerializeField] private Text m_textDescription;

    public void DrawPopup(StorePackageInfo storePackageInfo)
    {
        m_textDescription.text = LogicDataManager.Instance.StringBagStorage.GetString(storePackageInfo.desc);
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
