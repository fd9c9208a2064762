using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// The user's items (one entry per item data id with its count) and equipment pieces.
/// </summary>
public class UserItemBag
{
    private List<ItemInfo> m_inventoryItems = new List<ItemInfo>();
    private List<EquipmentItem> m_inventoryEquipments = new List<EquipmentItem>();

    public List<ItemInfo> InventoryItems { get { return m_inventoryItems; } }
    public List<EquipmentItem> InventoryEquipments { get { return m_inventoryEquipments; } }

    public static ItemData GetItemData(int itemId)
    {
        return TMonoSingleton<LogicDataManager>.Instance.ItemDataStorage.ItemDataDict[itemId];
    }

    /// <summary>
    /// Adds the count to the entry of the same item, or makes a new entry. isNew and isTutorial tell
    /// how the item came (new-item marks); nothing here reads them.
    /// </summary>
    public void AddItem(ItemInfo itemInfo, bool isNew, bool isTutorial)
    {
        ItemInfo owned = m_inventoryItems.Find(item => item.dataId == itemInfo.dataId);
        if (owned != null)
        {
            owned.count += itemInfo.count;
        }
        else
        {
            m_inventoryItems.Add(new ItemInfo(itemInfo.dataId, itemInfo.count));
        }
    }

    /// <summary>
    /// Takes count away from the item; the entry goes when nothing is left.
    /// </summary>
    public void RemoveItem(uint dataId, int count)
    {
        ItemInfo owned = m_inventoryItems.Find(item => item.dataId == dataId);
        if (owned == null)
        {
            return;
        }

        if (owned.count <= count)
        {
            m_inventoryItems.Remove(owned);
        }
        else
        {
            owned.count -= (uint)count;
        }
    }

    public void RemoveAllItem()
    {
        m_inventoryItems.Clear();
    }

    public void AddUserEquipments(List<EquipmentInfo> equipmentInfos)
    {
        if (equipmentInfos == null)
        {
            return;
        }

        for (int i = 0; i < equipmentInfos.Count; i++)
        {
            AddAndUpdateEquipment(equipmentInfos[i]);
        }
    }

    /// <summary>
    /// Replaces the piece with the same equipment id, keeping whether a card wears it, or adds it.
    /// </summary>
    public void AddAndUpdateEquipment(EquipmentInfo equipmentInfo)
    {
        EquipmentItem equipment = new EquipmentItem(equipmentInfo);
        int index = m_inventoryEquipments.FindIndex(item => item.EquipmentId == equipmentInfo.equipId);
        if (index < 0)
        {
            m_inventoryEquipments.Add(equipment);
        }
        else
        {
            equipment.Equipped = m_inventoryEquipments[index].Equipped;
            m_inventoryEquipments[index] = equipment;
        }
    }

    /// <summary>
    /// Null when the user has no piece with this equipment id (0 = no equipment).
    /// </summary>
    public EquipmentItem FindEquipment(int equipmentId)
    {
        return m_inventoryEquipments.Find(item => item.EquipmentId == equipmentId);
    }

    public void RemoveEquipment(EquipmentItem equipment)
    {
        m_inventoryEquipments.Remove(equipment);
    }

    public void RemoveAllEquipments()
    {
        m_inventoryEquipments.Clear();
    }
}
