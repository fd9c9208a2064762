/*
 * Fills one row of a friend-request or friend-search list from a PlayerInfo. It hands the
 * request-button click back to a callback registered by the owning list, along with the row index
 * and player stored by SetCell. SetSendRequestFriendButton shows either an add state or a
 * waiting-for-acceptance state. A tap on the profile card opens a profile popup for the stored
 * player.
 */
using System;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIRequestFriendCell : MonoBehaviour
{
    /// <summary>
    /// Row position taken from SetCell and returned with each request click, so the owner can tell
    /// which entry was pressed.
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
    private Image m_imageSendRequestFriendButton;

    [SerializeField]
    private Text m_textSendRequestFriendButton;

    [SerializeField]
    private Text m_textSendRequestFriendButtonShadow;

    [SerializeField]
    private Sprite m_spriteEnableSendFriendPointButton;

    [SerializeField]
    private Sprite m_spriteDisableSendFriendPointButton;

    #endregion

    #region Evnets

    private Action<int, PlayerInfo> m_onClickSendRequestFriend;
    #endregion

    public void SetCell(int index, PlayerInfo playerInfo)
    {
        m_index = index;
        m_playerInfo = playerInfo;

        // The profile card is the player's card whose cardId equals profileMonsterCardId. When
        // none matches, the slot is not updated, so a reused cell keeps the card and select event
        // set by its earlier SetCell call.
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
        // The label and its shadow get the same text. For example, level 7 and nickname "Rin" give
        // a coloured "Lv.7" tag followed by " Rin".
        var text = string.Format("<color=#F9B402FF>Lv.{0}</color> {1}", level, nickname);
        m_textNickname.text = text;
        m_textNicknameShadow.text = text;
    }

    /// <summary>
    /// True shows the enabled sprite with the "button_add" string, and false shows the disabled
    /// sprite with the "button_waitacceptance" string. Only the look changes; the click callback
    /// still fires in either state.
    /// </summary>
    public void SetSendRequestFriendButton(bool enable)
    {
        if (enable)
        {
            m_imageSendRequestFriendButton.EnableSprite(m_spriteEnableSendFriendPointButton);
            m_textSendRequestFriendButton.text =
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_add");
            m_textSendRequestFriendButtonShadow.text =
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_add");
        }
        else
        {
            m_imageSendRequestFriendButton.EnableSprite(m_spriteDisableSendFriendPointButton);
            m_textSendRequestFriendButton.text =
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_waitacceptance");
            m_textSendRequestFriendButtonShadow.text =
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_waitacceptance");
        }
    }

    public void SetPlayerLastConnectedTime(string lastConnectedTimeStringFormat)
    {
        m_textLastConnectedTime.text = lastConnectedTimeStringFormat;
    }

    public void SetSendRequestFriendEvent(Action<int, PlayerInfo> onSelected)
    {
        m_onClickSendRequestFriend = onSelected;
    }

    /// <summary>
    /// Does nothing until SetSendRequestFriendEvent has supplied a callback, and each later call
    /// replaces the earlier one.
    /// </summary>
    public void OnClickSendRequestFriendButton()
    {
        if (m_onClickSendRequestFriend != null)
        {
            m_onClickSendRequestFriend(m_index, m_playerInfo);
        }
    }

    /// <summary>
    /// The index and card passed in by the slot are ignored. The popup is built from m_playerInfo,
    /// so it shows whichever player the last SetCell stored.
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
