using System;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// One item in a list: icon, name and a count (or price) label; a tap reports the item's data id.
/// </summary>
public class UIItemSlot : MonoBehaviour
{
    [SerializeField] private Image m_imageIcon;
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textCount;

    private int m_itemId;
    private Action<int> m_selected;

    public void SetItem(int itemId, string count, Action<int> selected)
    {
        m_itemId = itemId;
        m_selected = selected;
        ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[itemId];
        m_imageIcon.sprite = CommonDCUILogic.GetItemResourcePath(itemData.resource);
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(itemData.name);
        m_textCount.text = count;
    }

    public void OnSelectSlot()
    {
        if (null != m_selected)
        {
            m_selected(m_itemId);
        }
    }
}
