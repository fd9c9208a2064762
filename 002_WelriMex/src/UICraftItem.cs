/*
 * Initialize builds a fixed list of recipe ids from the craft table, and the scroll rect asks
 * updateCell for each visible row by its index in that list, so Display relies on Initialize
 * having run. A tapped cell passes its recipe id to the craft popup; Close plays the button sound,
 * hides the screen and reports it closed.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// The craft screen: a cell per recipe of item_craft.plist (the item it makes, priced in gold); a cell
/// opens the craft popup of that item.
/// </summary>
public class UICraftItem : UIBase
{
    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    private List<int> m_craftIds;

    public override void Initialize()
    {
        m_isInitialized = true;
        // The keys are copied once, so rows keep the dictionary's key order and a table changed
        // later shows only after Initialize runs again.
        m_craftIds = new List<int>(TMonoSingleton<LogicDataManager>.Instance.CraftDataStorage.CraftDataDict.Keys);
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
        m_scrollRect.totalCount = m_craftIds.Count;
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
        return UIType.kCraftItem;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private void updateCell(GameObject cellObject, int index)
    {
        // The cost is read fresh for each cell and formatted with "n0", which adds group
        // separators and no decimals: 12500 becomes 12,500 under an English culture.
        int cost = TMonoSingleton<LogicDataManager>.Instance.CraftDataStorage.CraftDataDict[m_craftIds[index]].cost;
        cellObject.GetComponent<UIItemSlot>().SetItem(m_craftIds[index], cost.ToString("n0"), onSelectCraftItem);
    }

    private void onSelectCraftItem(int craftId)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayCraftItemPopup(craftId);
    }
}
