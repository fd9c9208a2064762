/*
 * Draws one list row for a single exploration and forwards its button presses. SetExploration
 * fills the parts that depend on state: rewards and planned duration for an open exploration, or
 * its assigned monster cards and background once it is in progress. Update then refreshes the
 * countdown, the visible button and the done-now price every frame. Clicks call back, with the
 * stored exploration, through the handlers given to SetButtonEvents. Pointer handlers on reward
 * icons show item descriptions in the shared description panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;

public class UIExplorationCell : MonoBehaviour
{
    [SerializeField] private Text m_textTitle;
    [SerializeField] private Text m_textTitleShadow;
    [SerializeField] private Text m_textDuration;
    [SerializeField] private Image m_imageBackground;
    [SerializeField] private Sprite m_spriteBackground;
    [SerializeField] private Sprite m_spriteCompleteBackground;
    [SerializeField] private GameObject m_objectMonsterCardSlotParent;
    [SerializeField] private List<UIMonsterCardSlot> m_monsterCardSlots;
    [SerializeField] private GameObject m_objectRewardParent;
    [SerializeField] private List<UIExplorationReward> m_rewards;
    [SerializeField] private GameObject m_objectStartExplorationButton;
    [SerializeField] private PurchaseButton m_DoneNowButton;
    [SerializeField] private GameObject m_objectGetRewardButton;

    /// <summary>
    /// The exploration last set. Update reads it every frame, and it is passed to the click
    /// callbacks.
    /// </summary>
    private ClientExploration m_exploration;
    private UIJoinDungeonViewItemDescription m_description;
    private Action<ClientExploration> m_onSelectStartExplorationButton;
    private Action<ClientExploration> m_onSelectGetRewardsButton;
    private Action<ClientExploration> m_onSelectCompleteNowButton;

    /// <summary>
    /// Rewards of the current row, used by the pointer handlers to turn a reward slot index into
    /// its reward. It is cleared on every SetExploration and filled only for open explorations.
    /// </summary>
    private List<RewardInfo> m_rewardInfoList = new List<RewardInfo>();

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void SetExploration(int index, ClientExploration exploration, UIJoinDungeonViewItemDescription description = null)
    {
        m_exploration = exploration;
        m_description = description;

        // Cells are reused for different rows, so the names are reset on each call to match the
        // current index.
        m_objectStartExplorationButton.name = string.Format("Button Start Exploration {0}", index);
        gameObject.name = string.Format("UIExplorationCell {0}", index);

        setTitle(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(exploration.questData.name));

        m_DoneNowButton.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_donenow"));

        m_rewardInfoList.Clear();
        if (exploration.state == ExploreState.kOpen)
        {
            setRewardView(exploration.info.reward.rewardList);
            m_rewardInfoList.AddRange(exploration.info.reward.rewardList);
            disableMonsterCardSlots();
            // required_time is converted from minutes to seconds; GetRemainingTimeString takes
            // seconds, as the call in Update shows.
            setDuration(CommonDCUILogic.GetRemainingTimeString(exploration.questData.required_time * 60d));
            setBackground(m_spriteBackground);
        }
        else if (exploration.state == ExploreState.kInProgress)
        {
            disableRewardView();
            // Shows the player's monster cards that belong to this exploration's exploreId.
            setMonsterCardSlots(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindExploreMonsterCards(exploration.info.exploreId));
            // The background is chosen only here, so it switches to the complete sprite at the
            // next list refresh. The buttons, by contrast, switch in Update as soon as the time is
            // up.
            if (exploration.state == ExploreState.kInProgress && exploration.expireTime <= DateTime.UtcNow)
                setBackground(m_spriteCompleteBackground);
            else
                setBackground(m_spriteBackground);
        }
    }

    private void setTitle(string title)
    {
        m_textTitle.text = title;
        m_textTitleShadow.text = title;
    }

    private void setBackground(Sprite sprite)
    {
        m_imageBackground.EnableSprite(sprite);
    }

    private void setDuration(string duration)
    {
        m_textDuration.text = duration;
    }

    /// <summary>
    /// Reward widgets are pooled: the first rewardList.Count are filled and shown, and the rest are
    /// hidden.
    /// </summary>
    private void setRewardView(List<RewardInfo> rewardList)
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

    private void disableRewardView()
    {
        for (int i = 0; i < m_rewards.Count; ++i)
        {
            m_rewards[i].Display(false);
        }
    }

    private void setMonsterCardSlots(List<ClientMonsterCard> monsterCards)
    {
        for (int i = 0; i < m_monsterCardSlots.Count; ++i)
        {
            if (i < monsterCards.Count)
            {
                m_monsterCardSlots[i].SetMonsterCard(monsterCards[i]);
                // The slots are given no selection handler here and only display the cards.
                m_monsterCardSlots[i].SetSelectSlotEvent(0, null);
                m_monsterCardSlots[i].gameObject.SetActive(true);
            }
            else
            {
                m_monsterCardSlots[i].gameObject.SetActive(false);
            }
        }
    }

    private void disableMonsterCardSlots()
    {
        for (int i = 0; i < m_monsterCardSlots.Count; ++i)
        {
            m_monsterCardSlots[i].gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        if (m_exploration != null)
        {
            // Only in-progress rows count down; open rows keep the planned duration written by
            // SetExploration.
            if (m_exploration.state == ExploreState.kInProgress)
                setDuration(CommonDCUILogic.GetRemainingTimeString((m_exploration.expireTime - DateTime.UtcNow).TotalSeconds));

            setButtonObjects(m_exploration.state, m_exploration.expireTime);
        }
    }

    void setButtonObjects(ExploreState state, DateTime expireTime)
    {
        // An open exploration shows Start. An in-progress one shows Done Now until expireTime,
        // then Get Reward. Other states show none of the three.
        m_objectStartExplorationButton.SetActive(state == ExploreState.kOpen);

        m_DoneNowButton.gameObject.SetActive(state == ExploreState.kInProgress && expireTime > DateTime.UtcNow);
        m_objectGetRewardButton.SetActive(state == ExploreState.kInProgress && expireTime <= DateTime.UtcNow);

        // The price is recomputed only while the Done Now button is visible.
        if (m_DoneNowButton.gameObject.activeSelf)
            updateDoneNowButton(expireTime);
    }

    void updateDoneNowButton(DateTime completeTime)
    {
        // Same formula as UICave.OnClickCompleteNowButton, so the shown price matches what is
        // charged. For example, cost 10 with 1250 s left gives 3.
        int donePerMinute = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_complete_cost;
        donePerMinute *= 60;

        double deltaTime = (completeTime - DateTime.UtcNow).TotalSeconds;
        int price = (int)(deltaTime / donePerMinute);

        if (deltaTime > 0 && deltaTime % donePerMinute > 0)
            ++price;

        m_DoneNowButton.SetPrice(price);
    }

    public void SetButtonEvents(Action<ClientExploration> onSelectStartExplorationButton, Action<ClientExploration> onSelectGetRewardsButton,
        Action<ClientExploration> onSelectCompleteNowButton)
    {
        // Set once by UICave when the cell is created. The null checks in the click handlers cover
        // a cell whose handlers were never set.
        m_onSelectStartExplorationButton = onSelectStartExplorationButton;
        m_onSelectGetRewardsButton = onSelectGetRewardsButton;
        m_onSelectCompleteNowButton = onSelectCompleteNowButton;
    }

    public void OnClickStartExplorationButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_onSelectStartExplorationButton != null)
            m_onSelectStartExplorationButton(m_exploration);
    }

    public void OnClickGetRewardButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_onSelectGetRewardsButton != null)
            m_onSelectGetRewardsButton(m_exploration);
    }

    public void OnClickCompleteNowButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_onSelectCompleteNowButton != null)
            m_onSelectCompleteNowButton(m_exploration);
    }
        
    protected virtual void SetItemDescription(int itemId, RectTransform rect)
    {
        // Passes the cell's local y position along with the item id and the reward's rect.
        m_description.SetDescription(itemId, rect, 0, transform.localPosition.y);
    }
    /// <summary>
    /// Pressing an item reward shows its description, anchored to that reward's image; non-item
    /// rewards are ignored.
    /// </summary>
    public void PointerDownItem(int index)
    {
        if ((RewardType)m_rewardInfoList[index].rewardType == RewardType.kItem)
        {
            if (index < m_rewards.Count)
            {
                this.SetItemDescription((int)m_rewardInfoList[index].typeId, m_rewards[index].GetComponent<Image>().rectTransform);
            }
            else
            {
                this.SetItemDescription(0, m_rewards[index].GetComponent<Image>().rectTransform);
            }
        }
    }
    /// <summary>
    /// Updates only while the description is already showing, so moving across rewards with the
    /// press held switches the shown item.
    /// </summary>
    public void PointerEnterItem(int index)
    {
        if ((RewardType)m_rewardInfoList[index].rewardType == RewardType.kItem && m_description.IsEnable)
        {
            if (index < m_rewards.Count)
            {
                this.SetItemDescription((int)m_rewardInfoList[index].typeId, m_rewards[index].GetComponent<Image>().rectTransform);
            }
            else
            {
                this.SetItemDescription(0, m_rewards[index].GetComponent<Image>().rectTransform);
            }
        }
    }
    public void PointUpItem(int index)
    {
        // Releasing hides the description if it is showing.
        if (m_description.IsEnable)
            m_description.Display(false);
    }
}
