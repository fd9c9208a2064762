using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The result screen of a won run: it lists the rewards, and done leaves the dungeon for the lobby
/// (the login scene, showing the main screen). A repeat run that its stop checks left playing enters its
/// stage again once the rewards have shown.
/// </summary>
public class UIResult : UIBase
{
    private const float m_kRepeatDelay = 0.5f;

    [SerializeField] private Text m_textRewards;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        base.Display(type);

        StringBuilder builder = new StringBuilder();
        foreach (RewardInfo reward in TMonoSingleton<DungeonManager>.Instance.GetRewardInfoList())
        {
            builder.AppendLine(string.Format("{0} x{1}", CommonDCUILogic.GetRewardName(reward), reward.amount));
        }
        m_textRewards.text = builder.ToString();

        if (TMonoSingleton<DungeonManager>.Instance.IsRepeatMode())
        {
            StartCoroutine(repeatDungeon());
        }
        else
        {
            offerFriendRequestToHelper();
        }
    }

    /// <summary>
    /// After a run with a helper who is no friend and may be asked, offers to send its owner a friend request.
    /// </summary>
    private void offerFriendRequestToHelper()
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        ClientMonsterCard friendCard = userManager.UserMonsterCardBag.FriendMonsterCard;
        ulong ownerUid = userManager.UserMonsterCardBag.FriendMonsterCardOwnerUid;
        UserFriendBag friendBag = userManager.FriendBag;
        if (null == friendCard || friendBag.IsFriend(ownerUid) || friendBag.HaveFriendInfo(ownerUid) || !friendBag.AllowRequestFriend(ownerUid) || !friendBag.AllowAddNewFriend())
        {
            return;
        }

        PlayerInfo owner;
        if (!TMonoSingleton<SocialManager>.Instance.PlayerDict.TryGetValue(ownerUid, out owner))
        {
            owner = new PlayerInfo();
            owner.uid = ownerUid;
        }

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                TMonoSingleton<SocialManager>.Instance.RequestFriendRequest(ownerUid, (string error) =>
                {
                    if (string.IsNullOrEmpty(error))
                    {
                        TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_friendrequestsent"));
                    }
                });
            }
        };
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayDungeonRequestFriendPopup(friendCard, owner, popupViewDelegate);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kResult;
    }

    /// <summary>
    /// The back key does what done does.
    /// </summary>
    public override bool OnBackPressed()
    {
        if (IsActive())
        {
            OnClickDoneButton();
            return true;
        }
        return false;
    }

    public void OnClickDoneButton()
    {
        leaveDungeon();
    }

    public void OnClickDoneDefeatButton()
    {
        leaveDungeon();
    }

    private void leaveDungeon()
    {
        TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
        TMonoSingleton<RendererManager>.Instance.Clear();
        TMonoSingleton<EffectManager>.Instance.Clear();
        // A week run played with the week deck; the lobby goes back to the normal one.
        UserMonsterCardBag.SetNormal();
        SceneManager.Instance.ChangeScene(SceneType.kLoginScene, () => TMonoSingleton<UIManager>.Instance.Open(UIType.kMain));
    }

    /// <summary>
    /// Enters the repeated stage again with the same helper, taking its energy as the tower does. When
    /// stamina is short (the energy condition waits), the wait popup shows until stamina is charged;
    /// its stop ends the repeat and leaves for the lobby.
    /// </summary>
    private IEnumerator repeatDungeon()
    {
        yield return new WaitForSeconds(m_kRepeatDelay);

        DungeonManager dungeonManager = TMonoSingleton<DungeonManager>.Instance;
        RepeatStoryDungeonData repeatData = dungeonManager.repeatStoryDungeonData;
        int chapter, stage;
        dungeonManager.GetCurrentDungeonID(out chapter, out stage);
        StageData stageData = TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict[chapter].stageList[stage];
        UserManager userManager = TMonoSingleton<UserManager>.Instance;

        if (userManager.Stamina < stageData.energy)
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayRepeatStoryDungeonWaitForChargeStaminaPopup(stageData.energy);
            yield return new WaitUntil(() => !repeatData.IsPlaying || userManager.Stamina >= stageData.energy);
            if (!repeatData.IsPlaying)
            {
                leaveDungeon();
                yield break;
            }
        }

        List<HelperInfo> helperInfoList = dungeonManager.DungeonHelperList;
        dungeonManager.ClearDungeon();
        TMonoSingleton<RendererManager>.Instance.Clear();
        TMonoSingleton<EffectManager>.Instance.Clear();

        userManager.Stamina -= stageData.energy;
        userManager.UserMonsterCardBag.SetFriendMonsterCard(userManager.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, helperInfoList[0].profileMonster), helperInfoList[0].uid);
        dungeonManager.EnterNormalDungeon(chapter, stage, repeatData);
    }
}
