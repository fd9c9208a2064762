/*
 * Fills one reward entry from a RewardInfo, taking the name from CommonDCUILogic.GetRewardName,
 * and lets its owner show or hide the entry.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// One reward of an exploration: its name and amount.
/// </summary>
[RequireComponent(typeof(Image))]
public class UIExplorationReward : MonoBehaviour
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textAmount;

    public void SetRewardInfo(RewardInfo rewardInfo)
    {
        m_textName.text = CommonDCUILogic.GetRewardName(rewardInfo);
        // An amount of 3 shows as "x3".
        m_textAmount.text = string.Format("x{0}", rewardInfo.amount);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }
}
