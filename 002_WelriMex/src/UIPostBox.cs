/*
 * Keeps a pool of post cells in step with the post bag. Display draws the cached posts at once,
 * then asks the server for the list and redraws when it answers; a new-mail event redraws only
 * while the box is active. Receiving one post or all of them goes through receivePosts, whose
 * reply redraws the list and turns the reward into RewardInfo entries for the result popup. Every
 * request's error is shown in an alert that names the request.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The mailbox: lists the posts of the mail bag, loads the server's list when shown and redraws as new mail
/// arrives; a post or all of them are received and what they gave is shown in the mail result popup.
/// </summary>
public class UIPostBox : UIBase
{
    [SerializeField]
    private UIPostCell m_postCellTemplate;
    [SerializeField]
    private Text m_textPostCount;

    private readonly List<UIPostCell> m_postCells = new List<UIPostCell>();

    public override void Initialize()
    {
        // The template stays hidden and serves only as the source and parent for cloned cells.
        m_postCellTemplate.Display(false);
        // Dispose removes the same handler.
        DCEvent.ArrivedNewMailEvent += onArrivedNewMail;
        m_isInitialized = true;
    }

    public override void Dispose()
    {
        DCEvent.ArrivedNewMailEvent -= onArrivedNewMail;
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
        drawPosts();
        // The cached list is drawn before the request, so the box shows something while waiting;
        // requestDone redraws with the server's list.
        TMonoSingleton<UserManager>.Instance.PostBag.RequestPostData((string error) => requestDone("RequestPostData", error));
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kPostBox;
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickReceiveAllButton()
    {
        // Every post currently in the bag is received in a single request; when there are none, no
        // request is sent.
        List<ulong> postIds = TMonoSingleton<UserManager>.Instance.PostBag.PostBox.ConvertAll(post => post.postId);
        if (postIds.Count > 0)
        {
            receivePosts(postIds);
        }
    }

    private void onClickReceiveButton(PostInfo post)
    {
        receivePosts(new List<ulong> { post.postId });
    }

    private void onArrivedNewMail(PostInfo post)
    {
        // While the box is hidden the event is ignored, since the next Display redraws anyway.
        if (IsActive())
        {
            drawPosts();
        }
    }

    private void receivePosts(List<ulong> postIds)
    {
        TMonoSingleton<UserManager>.Instance.PostBag.ReceivePost(postIds, (string error, RewardResultInfo reward) =>
        {
            // The list is redrawn, or the error shown, before the reward popup opens; on error no
            // popup opens.
            requestDone("ReceivePost", error);
            if (string.IsNullOrEmpty(error))
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayMailResultPopup(getRewardInfos(reward));
            }
        });
    }

    private void requestDone(string request, string error)
    {
        if (string.IsNullOrEmpty(error))
        {
            drawPosts();
        }
        else
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("{0} failed...\n({1})", request, error), false);
        }
    }

    // One cell per post, newest first as the bag keeps them.
    private void drawPosts()
    {
        List<PostInfo> posts = TMonoSingleton<UserManager>.Instance.PostBag.PostBox;
        for (int i = 0; i < posts.Count; ++i)
        {
            // Cells are cloned from the template under its parent only when the pool runs short;
            // surplus cells are hidden, not destroyed.
            if (m_postCells.Count <= i)
            {
                m_postCells.Add(InstantiationHelper.Instantiate<UIPostCell>(m_postCellTemplate.gameObject, m_postCellTemplate.transform.parent, false));
            }
            m_postCells[i].Display(true);
            m_postCells[i].SetPost(posts[i], onClickReceiveButton);
        }
        for (int i = posts.Count; i < m_postCells.Count; ++i)
        {
            m_postCells[i].Display(false);
        }
        m_textPostCount.text = posts.Count.ToString();
    }

    // The reward as the mail result popup lists it: one entry per currency, card, item and equipment.
    private static List<RewardInfo> getRewardInfos(RewardResultInfo reward)
    {
        List<RewardInfo> rewards = new List<RewardInfo>();
        if (null == reward)
        {
            return rewards;
        }

        // These arrays are paired, amounts[i] going with types[i], so they must stay in the same
        // order.
        int[] amounts = { reward.gold, reward.cash, reward.stamina, reward.friendPoint };
        RewardType[] types = { RewardType.kGold, RewardType.kCash, RewardType.kStamina, RewardType.kFriendPoint };
        for (int i = 0; i < amounts.Length; ++i)
        {
            // Zero amounts are skipped, so gold 100 with cash 0 gives a single gold entry of 100.
            if (0 != amounts[i])
            {
                rewards.Add(new RewardInfo { rewardType = (int)types[i], amount = amounts[i] });
            }
        }
        (reward.monsterCardList ?? new List<MonsterCardInfo>()).ForEach(card => rewards.Add(new RewardInfo { rewardType = (int)RewardType.kMonsterCard, typeId = card.dataId, amount = 1 }));
        (reward.itemList ?? new List<ItemInfo>()).ForEach(item => rewards.Add(new RewardInfo { rewardType = (int)RewardType.kItem, typeId = item.dataId, amount = (int)item.count }));
        (reward.equipmentList ?? new List<EquipmentInfo>()).ForEach(equipment => rewards.Add(new RewardInfo { rewardType = (int)RewardType.kEquipment, typeId = equipment.dataId, amount = 1 }));
        return rewards;
    }
}
