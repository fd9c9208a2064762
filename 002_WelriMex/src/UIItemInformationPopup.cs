using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using DCClient.Data;
using WelriMex.Data;
using WelriMex.Logic;

/// <summary>
/// Information about an owned item, with an optional "go now" button; any button closes it. An item with an
/// effect can be used (character exp on the current character, else a consumable); any item can be sold one at
/// a time. A use or sale redraws the item bag.
/// </summary>
public class UIItemInformationPopup : UIPopupBase
{
    [SerializeField] private GameObject m_objectGoNowButton;
    [SerializeField] private GameObject m_objectUseButton;
    [SerializeField] private Text m_textCount;
    [SerializeField] private Text m_textName;
    [SerializeField] private Image m_imageIcon;

    private ClientItem m_item;

    public void SetClientItem(ClientItem item, bool useGoNowButton)
    {
        m_item = item;
        m_objectGoNowButton.SetActive(useGoNowButton);
        m_objectUseButton.SetActive(!useGoNowButton && 0 != item.Data.effect_ID);
        m_textCount.text = item.Count.ToString();
        drawItem((int)item.DataId);
    }

    protected void drawItem(int itemId)
    {
        ItemData itemData = LogicDataManager.Instance.ItemDataStorage.ItemDataDict[itemId];
        m_textName.text = LogicDataManager.Instance.StringBagStorage.GetString(itemData.name);
        m_imageIcon.sprite = CommonDCUILogic.GetItemResourcePath(itemData.resource);
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }

    public void OnClickGoNowButton()
    {
        buttonClickEvent(1);
    }

    public void OnClickUseButton()
    {
        EffectData effectData = LogicDataManager.Instance.EffectDataStorage.EffectDataDict[m_item.Data.effect_ID];
        if ((ConditionEffectType)effectData.effect == ConditionEffectType.CharacterExp)
        {
            UserManager.Instance.UseCharacterExpItem(m_item.DataId, UserManager.Instance.UserProperty.gameCharacter, itemChanged);
        }
        else
        {
            UserManager.Instance.UseConsumableItem(m_item.DataId, UserManager.Instance.UserProperty.gameCharacter, itemChanged);
        }
    }

    public void OnClickSellButton()
    {
        UserManager.Instance.SellItem(m_item.DataId, 1, (string error, int earnedGold) => itemChanged(error));
    }

    private void itemChanged(string error)
    {
        if (!string.IsNullOrEmpty(error))
        {
            return;
        }
        UIInventory inventory = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInventory) as UIInventory;
        if (inventory.IsActive())
        {
            inventory.Refresh();
        }
        buttonClickEvent(1);
    }
}
