/*
 * Fills one row of the pending friend-request list from a PlayerInfo and passes the player's
 * accept or decline choice to a handler. SetCell stores the row index and player, and
 * OnClickAcceptFriendButton later hands both to the callback set by SetAcceptFriendEvent, so
 * SetCell has to run before a click for the callback to get this row's data. Tapping the profile
 * card opens that player's profile popup.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIAcceptFriendCell : MonoBehaviour
{
    [SerializeField]
    private UIMonsterCardSlot m_slot = null;
    [SerializeField]
    private Text m_textNickname = null;
    [SerializeField]
    private Text m_textNicknameShadow = null;
    [SerializeField]
    private Text m_textLastConnectedTime = null;

    private int m_index = 0;
    private PlayerInfo m_playerInfo = null;
    private Action<int, bool, PlayerInfo> m_onClickAcceptFriend = null;

    public void SetCell(int index, PlayerInfo playerInfo)
    {
        m_index = index;
        m_playerInfo = playerInfo;

        // The profile card is looked up in the player's own card list by profileMonsterCardId; if
        // no card matches, the slot is left as it was and gets no select handler.
        MonsterCardInfo profileMonsterCardInfo = playerInfo.monsterCardInfos.Find((MonsterCardInfo card) => { return card.cardId == playerInfo.profileMonsterCardId; });
        if (null != profileMonsterCardInfo)
        {
            ClientMonsterCard clientMonsterCard = UserManager.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, profileMonsterCardInfo);
            m_slot.SetMonsterCard(clientMonsterCard, false);

            m_slot.SetSelectSlotEvent(index, onSelectUserFriendMonsterCard);
        }

        setPlayerLevelAndNickname(playerInfo.level, playerInfo.nickname);
        SetPlayerLastConnectedTime(CommonDCUILogic.GetLastConnectionInformationString(playerInfo));
    }

    private void setPlayerLevelAndNickname(uint level, string nickname)
    {
        string nicknameText = string.Format("<color=#F9B402FF>Lv.{0}</color> {1}", level, nickname);
        m_textNickname.text = nickname;
        m_textNicknameShadow.text = nickname;
    }

    public void SetPlayerLastConnectedTime(string lastConnectedTimeStringFormat)
    {
        m_textLastConnectedTime.text = lastConnectedTimeStringFormat;
    }

    public void SetAcceptFriendEvent(Action<int, bool, PlayerInfo> onSelected)
    {
        m_onClickAcceptFriend = onSelected;
    }

    public void OnClickAcceptFriendButton(bool accept)
    {
        // A click with no handler set is ignored.
        if (null != m_onClickAcceptFriend)
        {
            m_onClickAcceptFriend(m_index, accept, m_playerInfo);
        }
    }

    private void onSelectUserFriendMonsterCard(int index, ClientMonsterCard monsterCard)
    {
        // Guards against a card tap before SetCell has stored a player.
        if (null != m_playerInfo)
        {
            UIManager.Instance.PopupController.DisplayUserProfilePopup(m_playerInfo, UIUserProfilePopup.PopupType.Nothing);
        }
    }
}
