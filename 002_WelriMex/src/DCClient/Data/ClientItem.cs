namespace DCClient.Data
{
    /// <summary>
    /// Client view of an item shown in chat links and the item information popup.
    /// </summary>
    public class ClientItem
    {
    }
}
