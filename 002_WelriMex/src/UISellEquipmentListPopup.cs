using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirms the sale of the chosen equipment; cancel reports 0, sell 1.
/// </summary>
public class UISellEquipmentListPopup : UIPopupBase
{
    [SerializeField] private Text m_textCount;

    public void DrawPopup(List<EquipmentItem> equipmentList)
    {
        m_textCount.text = equipmentList.Count.ToString();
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
