/*
 * Panel for finishing an in-progress exploration early for cash. SetExploration stores the
 * exploration and fills the description, rewards and button label. While the panel is active,
 * Update refreshes the remaining time and the price every frame. UICave reads the stored
 * exploration back through GetExploration when the buy button is pressed, and computes the charged
 * price with the same formula.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIExplorationCompleteNowView : MonoBehaviour
{
    [SerializeField] private Text m_textDescription;
    [SerializeField] private Text m_textRemainingTime;
    [SerializeField] private List<UIExplorationReward> m_rewards;
    [SerializeField] private PurchaseButton m_completeNowButton;

    /// <summary>
    /// Kept after the panel hides; Unity calls Update only while the object is active.
    /// </summary>
    private ClientExploration m_exploration;

    public ClientExploration GetExploration()
    {
        return m_exploration;
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void SetExploration(ClientExploration exploration)
    {
        m_exploration = exploration;

        // The quest name is wrapped in a white-coloured, bracketed tag before it is inserted into
        // the localized description.
        setDescription(string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_explorationcompletenowdescription"),
                string.Format("<color=white>[{0}]</color>", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(exploration.questData.name)))
            );
        setRewards(exploration.info.reward.rewardList);

        m_completeNowButton.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_donenow"));
    }

    private void setDescription(string description)
    {
        m_textDescription.text = description;
    }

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

    private void Update()
    {
        if (m_exploration != null)
        {
            // Splits the remaining seconds into hours, minutes and seconds. 3725 s gives 1, 2 and
            // 5, shown as 01:02:05; hours are not capped at 24.
            double deltaSeconds = (m_exploration.expireTime - System.DateTime.UtcNow).TotalSeconds;
            int h = (int)(deltaSeconds / 3600);
            int m = (int)((deltaSeconds % 3600) / 60);
            int s = (int)(deltaSeconds % 60);
            setRemainingTimeText(string.Format("({0}: {1:00}:{2:00}:{3:00})", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_timeleft"), h, m, s));
            updateCompleteNowButton(m_exploration.expireTime);
        }
    }

    private void setRemainingTimeText(string remainingTimeText)
    {
        m_textRemainingTime.text = remainingTimeText;
    }

    private void updateCompleteNowButton(System.DateTime completeTime)
    {
        // One cash unit per explore_complete_cost times 60 seconds, rounded up while time remains.
        // With cost 10 and 1250 s left the price is 3, matching what UICave charges.
        int donePerMinute = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_complete_cost;
        donePerMinute *= 60;

        double deltaTime = (completeTime - System.DateTime.UtcNow).TotalSeconds;
        int price = (int)(deltaTime / donePerMinute);

        if (deltaTime > 0 && deltaTime % donePerMinute > 0)
            ++price;

        m_completeNowButton.SetPrice(price);
    }
}
