/*
 * Fills one row of a friend list from a PlayerInfo and passes button clicks back to handlers that
 * the owning list registers. SetCell stores the row index and player. The send-friend-point and
 * delete callbacks later receive these unchanged, and a tap on the profile card opens a profile
 * popup for the stored player. The send button's look is set apart from its behaviour:
 * SetSendFriendPointButton only swaps sprites.
 */
using System;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIFriendCell : MonoBehaviour
{
    /// <summary>
    /// Row position taken from SetCell and handed back to both click callbacks, so the owner can
    /// tell which entry was pressed.
    /// </summary>
    private int m_index;
    private PlayerInfo m_playerInfo;


    #region Inspector Serialized Fields

    [SerializeField]
    private UIMonsterCardSlot m_slot;

    [SerializeField]
    private Text m_textNickname;

    [SerializeField]
    private Text m_textNicknameShadow;

    [SerializeField]
    private Text m_textLastConnectedTime;

    [SerializeField]
    private Image m_imageSendFriendPointButton;

    [SerializeField]
    private Sprite m_spriteEnableSendFriendPointButton;

    [SerializeField]
    private Sprite m_spriteDisableSendFriendPointButton;

    [SerializeField]
    private Image m_imageFriendPointIcon;

    [SerializeField]
    private Sprite m_spriteEnableFriendPoint;

    [SerializeField]
    private Sprite m_spriteDisableFriendPoint;

    #endregion

    #region Evnets

    private Action<int, PlayerInfo> m_onClickSendFriendPoint;
    private Action<int, PlayerInfo> m_onClickDeleteFriend;
    #endregion

    public void SetCell(int index, PlayerInfo playerInfo)
    {
        m_index = index;
        m_playerInfo = playerInfo;

        // The profile card is the player's card whose cardId equals profileMonsterCardId. When
        // none matches, the slot is left untouched, so a reused cell keeps the card and select
        // event from its earlier SetCell call.
        var profileCard = playerInfo.monsterCardInfos.Find(card => card.cardId == playerInfo.profileMonsterCardId);
        if (profileCard != null)
        {
            var clientMonsterCard =
                TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(
                    0, profileCard);
            m_slot.SetMonsterCard(clientMonsterCard);
            m_slot.SetSelectSlotEvent(index, onSelectUserFriendMonsterCard);
        }

        setPlayerLevelAndNickname(playerInfo.level, playerInfo.nickname);

        SetPlayerLastConnectedTime(CommonDCUILogic.GetLastConnectionInformationString(playerInfo));
    }

    private void setPlayerLevelAndNickname(uint level, string nickname)
    {
        // Both labels get the same string. For example, level 12 and nickname "Kai" give a
        // coloured "Lv.12" tag followed by " Kai".
        var text = string.Format("<color=#F9B402FF>Lv.{0}</color> {1}", level, nickname);
        m_textNickname.text = text;
        m_textNicknameShadow.text = text;
    }

    /// <summary>
    /// Only the icon and button sprites change here. OnClickSendFriendPointButton still invokes its
    /// callback when the button shows as disabled, so any eligibility check lies with that
    /// callback.
    /// </summary>
    public void SetSendFriendPointButton(bool enable)
    {
        if (enable)
        {
            m_imageFriendPointIcon.EnableSprite(m_spriteEnableFriendPoint);
            m_imageSendFriendPointButton.EnableSprite(m_spriteEnableSendFriendPointButton);
        }
        else
        {
            m_imageFriendPointIcon.EnableSprite(m_spriteDisableFriendPoint);
            m_imageSendFriendPointButton.EnableSprite(m_spriteDisableSendFriendPointButton);
        }
    }

    public void SetPlayerLastConnectedTime(string lastConnectedTimeStringFormat)
    {
        m_textLastConnectedTime.text = lastConnectedTimeStringFormat;
    }

    public void SetSendFriendPointEvent(Action<int, PlayerInfo> onSelected)
    {
        m_onClickSendFriendPoint = onSelected;
    }

    /// <summary>
    /// Does nothing until SetSendFriendPointEvent has supplied a callback, and a later call to it
    /// replaces the earlier one.
    /// </summary>
    public void OnClickSendFriendPointButton()
    {
        if (m_onClickSendFriendPoint != null)
        {
            m_onClickSendFriendPoint(m_index, m_playerInfo);
        }
    }

    public void SetDeleteFriendEvent(Action<int, PlayerInfo> onSelected)
    {
        m_onClickDeleteFriend = onSelected;
    }

    /// <summary>
    /// Does nothing unless SetDeleteFriendEvent has supplied a callback; it passes the index and
    /// player stored by the last SetCell.
    /// </summary>
    public void OnClickDeleteFriendButton()
    {
        if (m_onClickDeleteFriend != null)
        {
            m_onClickDeleteFriend(m_index, m_playerInfo);
        }
    }

    /// <summary>
    /// Both arguments from the slot are ignored. The popup is built from m_playerInfo, so it shows
    /// whichever player the last SetCell stored.
    /// </summary>
    void onSelectUserFriendMonsterCard(int index, ClientMonsterCard monsterCard)
    {
        if (m_playerInfo != null)
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayUserProfilePopup(m_playerInfo,
                UIUserProfilePopup.PopupType.Nothing);
        }
    }
}
