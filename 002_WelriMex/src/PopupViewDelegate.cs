using System;

/// <summary>
/// Hears which popup button was pressed: 0 is cancel/back, higher indexes the other buttons.
/// </summary>
public class PopupViewDelegate
{
    public Action<int> ButtonClicked;
}
