using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirms the sale of the chosen monster cards and shows their total price; cancel reports 0,
/// sell 1.
/// </summary>
public class UISellMonsterCardListPopup : UIPopupBase
{
    [SerializeField] private Text m_textCount;
    [SerializeField] private Text m_textPrice;

    public void DrawPopup(List<ClientMonsterCard> monsterCardList)
    {
        int price = 0;
        for (int i = 0; i < monsterCardList.Count; ++i)
        {
            price += monsterCardList[i].GradeData.sell_price;
        }
        m_textCount.text = monsterCardList.Count.ToString();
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
