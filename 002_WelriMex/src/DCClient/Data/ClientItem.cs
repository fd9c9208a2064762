using WelriMex.Logic;

namespace DCClient.Data
{
    /// <summary>
    /// Client view of an item shown in chat links and the item information popup: the owned item and its table row.
    /// </summary>
    public class ClientItem
    {
        private ItemInfo m_info;

        public ClientItem(ItemInfo info)
        {
            m_info = info;
        }

        public uint DataId { get { return m_info.dataId; } }
        public uint Count { get { return m_info.count; } }
        public ItemData Data { get { return UserItemBag.GetItemData((int)m_info.dataId); } }
    }
}
