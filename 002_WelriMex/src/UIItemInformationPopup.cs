using UnityEngine;
using DCClient.Data;

/// <summary>
/// Information about an owned item, with an optional "go now" button; any button closes it.
/// </summary>
public class UIItemInformationPopup : UIPopupBase
{
    [SerializeField] private GameObject m_objectGoNowButton;

    public void SetClientItem(ClientItem item, bool useGoNowButton)
    {
        m_objectGoNowButton.SetActive(useGoNowButton);
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }

    public void OnClickGoNowButton()
    {
        buttonClickEvent(1);
    }
}
