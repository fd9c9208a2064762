using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Name and icon of a material item; its one button closes it. The material item prefab serves
/// DisplayItemInformationPopup too, so this is an item information popup.
/// </summary>
public class UIMaterialItemPopup : UIItemInformationPopup
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Image m_imageIcon;

    public void DrawPopup(int materialItemId)
    {
        ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[materialItemId];
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(itemData.name);
        m_imageIcon.sprite = CommonDCUILogic.GetItemResourcePath(itemData.resource);
    }
}
