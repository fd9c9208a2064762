/*
 * Panel that announces a finished exploration. SetExploration inserts the exploration's localized
 * quest name into the completion message and shows its rewards in a fixed set of reward widgets.
 * UICave fills it before requesting completion and shows it only after success.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIExplorationClearRewardView : MonoBehaviour
{
    [SerializeField] private Text m_textDescription;
    [SerializeField] private List<UIExplorationReward> m_rewards;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void SetExploration(ClientExploration exploration)
    {
        m_textDescription.text = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_explorationcompleted"),
                                            TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(exploration.questData.name));
        setRewards(exploration.info.reward.rewardList);
    }

    /// <summary>
    /// Only the first m_rewards.Count rewards can be shown; any widgets left over are hidden.
    /// </summary>
    private void setRewards(List<RewardInfo> rewardList)
    {
        for (int i = 0; i < m_rewards.Count; ++i)
        {
            if (i < rewardList.Count)
            {
                m_rewards[i].SetRewardInfo(rewardList[i]);
                m_rewards[i].Display(true);
            }
            else
            {
                m_rewards[i].Display(false);
            }
        }
    }
}
