/*
 * The opener sets the play type and the join action. ResetFriendCard clears any chosen helper and
 * draws slots from the dungeon manager's helper list, and a refresh asks the server for a new list
 * for m_playType before redrawing. Choosing a slot stores that card and the helper's uid in the
 * user's card bag, and the join button requires that choice. Slot i always stands for helper list
 * entry i, because slots are drawn and chosen by the same index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// Picks the friend helper card for the next run from the dungeon helper list; join calls the
/// event the opener gave, which enters the dungeon.
/// </summary>
public class UIFriendCardView : UIBase
{
    [SerializeField] private UIMonsterCardSlot m_slotTemplate;

    private readonly List<UIMonsterCardSlot> m_slots = new List<UIMonsterCardSlot>();
    private PlayType m_playType;
    private Action m_joinDungeonButtonClicked;

    public override void Initialize()
    {
        m_isInitialized = true;
        // The template stays hidden; drawHelpers shows only the clones placed under its parent.
        m_slotTemplate.gameObject.SetActive(false);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kSelectFriendCard;
    }

    /// <summary>
    /// Drops the chosen helper and draws the current helper list (none when the request failed).
    /// </summary>
    public void ResetFriendCard()
    {
        TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.RemoveCurrentFriendMonsterCard();
        drawHelpers();
    }

    public void SetCurrentPlayType(PlayType playType)
    {
        m_playType = playType;
    }

    public void SetJoinDungeonButtonClickedEvent(Action joinDungeonButtonClicked)
    {
        m_joinDungeonButtonClicked = joinDungeonButtonClicked;
    }

    public void OnClickRefreshButton()
    {
        // The callback ignores the error and always resets, so a failed refresh still drops the
        // chosen helper.
        TMonoSingleton<DungeonManager>.Instance.RequestDungeonHelper(true, m_playType, (string error) => ResetFriendCard());
    }

    /// <summary>
    /// A helper must be chosen before the run starts.
    /// </summary>
    public void OnClickJoinDungeonButton()
    {
        if (null == TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_selectfriendcard"));
            return;
        }

        if (null != m_joinDungeonButtonClicked)
        {
            m_joinDungeonButtonClicked();
        }
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private List<HelperInfo> getHelpers()
    {
        List<HelperInfo> helpers = TMonoSingleton<DungeonManager>.Instance.DungeonHelperList;
        // A null list is treated as empty, so every slot is hidden and no helper can be chosen.
        return null == helpers ? new List<HelperInfo>() : helpers;
    }

    private void drawHelpers()
    {
        List<HelperInfo> helpers = getHelpers();
        for (int i = 0; i < helpers.Count; ++i)
        {
            if (m_slots.Count <= i)
            {
                // Slots are pooled as in the team lists: clones are added only when needed, and
                // surplus slots are hidden below.
                m_slots.Add(InstantiationHelper.Instantiate<UIMonsterCardSlot>(m_slotTemplate.gameObject, m_slotTemplate.transform.parent, false));
            }
            m_slots[i].gameObject.SetActive(true);
            // The helper's profile card is converted into a client card both for display and for
            // storing as the friend card.
            m_slots[i].SetMonsterCard(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, helpers[i].profileMonster));
            m_slots[i].SetSelectSlotEvent(i, onSelectHelper);
            m_slots[i].DisplayEnableBorder(false);
        }
        for (int i = helpers.Count; i < m_slots.Count; ++i)
        {
            m_slots[i].gameObject.SetActive(false);
        }
    }

    private void onSelectHelper(int index, ClientMonsterCard monsterCard)
    {
        // The uid is taken from the helper list entry with the tapped slot's index.
        TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.SetFriendMonsterCard(monsterCard, getHelpers()[index].uid);
        for (int i = 0; i < m_slots.Count; ++i)
        {
            m_slots[i].DisplayEnableBorder(i == index);
        }
    }
}
