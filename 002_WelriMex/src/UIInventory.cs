/*
 * Shows the item bag in a recycling vertical scroll list. Refresh sets the row count from the
 * bag's inventory list and refills the list, and the list calls updateCell for each index it
 * draws. Tapping a slot looks the item up by data id and opens its information popup. Refresh is
 * public, so a redraw can be requested from outside this screen.
 */
using DCClient.Data;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// The item bag: a cell per owned item with its count; a cell opens the item's information popup, whose
/// use and sell buttons redraw this list.
/// </summary>
public class UIInventory : UIBase
{
    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    public override void Initialize()
    {
        m_isInitialized = true;
        // The cell callback is registered once here, before the first RefillCells runs from
        // Display.
        m_scrollRect.SetUpdateCellEvent(updateCell);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
        Refresh();
    }

    public void Refresh()
    {
        m_scrollRect.totalCount = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Count;
        m_scrollRect.RefillCells();
    }

    public override void Close()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kInventory;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private void updateCell(GameObject cellObject, int index)
    {
        ItemInfo item = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems[index];
        // The slot reports the item's data id rather than the list index, so the item is looked up
        // again when it is selected.
        cellObject.GetComponent<UIItemSlot>().SetItem((int)item.dataId, item.count.ToString(), onSelectItem);
    }

    private void onSelectItem(int itemId)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));
        // Find returns the first item with that data id; the id comes from a slot drawn from this
        // same list.
        ItemInfo item = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Find(info => info.dataId == itemId);
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayItemInformationPopup(new ClientItem(item), false);
    }
}
