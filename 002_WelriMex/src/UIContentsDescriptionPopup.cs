using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a title and a description of a game content; its one button closes it.
/// </summary>
public class UIContentsDescriptionPopup : UIPopupBase
{
    [SerializeField] private Text m_textTitle;
    [SerializeField] private Text m_textDescription;

    public void DrawPopup(string title, string description)
    {
        m_textTitle.text = title;
        m_textDescription.text = description;
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
