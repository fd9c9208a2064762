using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Lists the rewards taken from the mailbox, one line each; its one button closes it.
/// </summary>
public class UIMailResultPopup : UIPopupBase
{
    [SerializeField] private Text m_textRewards;

    public void DrawPopup(List<RewardInfo> rewards)
    {
        StringBuilder builder = new StringBuilder();
        foreach (RewardInfo reward in rewards)
        {
            builder.AppendLine(string.Format("{0} x{1}", CommonDCUILogic.GetRewardName(reward), reward.amount));
        }
        m_textRewards.text = builder.ToString();
    }

    public void OnClickCloseButton()
    {
        buttonClickEvent(cancelButtonIndex);
    }
}
