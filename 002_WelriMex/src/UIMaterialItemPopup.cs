/// <summary>
/// Name and icon of a material item; its one button closes it. The material item prefab serves
/// DisplayItemInformationPopup too, so this is an item information popup.
/// </summary>
public class UIMaterialItemPopup : UIItemInformationPopup
{
    public void DrawPopup(int materialItemId)
    {
        drawItem(materialItemId);
    }
}
