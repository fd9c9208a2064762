/// <summary>
/// Tells a new player to pick a first character; its one button reports 1 and closes it.
/// </summary>
public class UISelectFirstCharacterPopup : UIPopupBase
{
    public void DrawPopup()
    {
    }

    public void OkayButtonClicked()
    {
        buttonClickEvent(1);
    }
}
