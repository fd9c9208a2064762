using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Describes the rewards of a ranking contents type; its one button closes it.
/// </summary>
public class UIRankingRewardPopup : UIPopupBase
{
    [SerializeField] private Text m_textDescription;

    public void DrawPopup(int rankingContentsTypeId, string description)
    {
        m_textDescription.text = description;
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
