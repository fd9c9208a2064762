using System;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// One item (or piece of equipment) in a list: icon, name and a count (or price) label; a tap reports the item's
/// data id.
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
        ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[itemId];
        set(itemId, itemData.name, itemData.resource, count, selected);
    }

    /// <summary>
    /// A piece of equipment: a tap reports its equipment id.
    /// </summary>
    public void SetEquipment(EquipmentItem equipment, Action<int> selected)
    {
        set(equipment.EquipmentId, equipment.EquipmentData.name, equipment.EquipmentData.resource, string.Empty, selected);
    }

    private void set(int id, string name, string resource, string count, Action<int> selected)
    {
        m_itemId = id;
        m_selected = selected;
        m_imageIcon.sprite = CommonDCUILogic.GetItemResourcePath(resource);
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(name);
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
