/*
 * Shows the item to craft. On craft, it checks the recipe's gold and materials before asking the
 * user manager to craft one, then reports the result through the popup's button event. DrawPopup
 * must run first, because the craft button reads the recipe for the id it stores.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;

/// <summary>
/// Crafts one item from its materials; close reports 0, a finished craft 1.
/// </summary>
public class UIItemCraftPopup : UIPopupBase
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Image m_imageIcon;

    private int m_materialId;

    public void DrawPopup(int materialId)
    {
        m_materialId = materialId;
        // These direct dictionary lookups throw if the id has no item data.
        ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[materialId];
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(itemData.name);
        m_imageIcon.sprite = CommonDCUILogic.GetItemResourcePath(itemData.resource);
    }

    /// <summary>
    /// The recipe's gold and materials are checked before the request; what is missing is told in an alert.
    /// </summary>
    public void OnClickCraftButton()
    {
        CraftData craftData = LogicDataManager.Instance.CraftDataStorage.CraftDataDict[m_materialId];
        // A material id of 0 counts as met; any other material needs some inventory item with that
        // id holding at least the required count, so (5, 3) is met by 4 of item 5.
        bool enoughMaterials = craftData.materialList.TrueForAll(material => material.Item1 == 0
            || UserManager.Instance.ItemBag.InventoryItems.Exists(item => item.dataId == material.Item1 && item.count >= material.Item2));
        if (!UserManager.Instance.IsEnoughGold(craftData.cost) || !enoughMaterials)
        {
            // If the materials are enough, the shortfall must be gold; when both gold and
            // materials are short, the material message is the one shown.
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString(enoughMaterials ? "message_notenoughgold" : "message_notenoughmaterial"));
            return;
        }
        UserManager.Instance.CraftItem(m_materialId, 1, (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                buttonClickEvent(1);
            }
            else
            {
                // A failed craft leaves the popup open and shows the server's error in an alert.
                UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("Craft item failed...\n({0})", error), false);
            }
        });
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
