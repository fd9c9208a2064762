using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// After a run with a helper card, offers to send its owner a friend request; cancel reports 0,
/// request 1.
/// </summary>
public class UIDungeonRequestFriendPopup : UIPopupBase
{
    [SerializeField] private UIMonsterCardSlot m_friendCard;

    public void DrawPopup(ClientMonsterCard friendCard, PlayerInfo user)
    {
        m_friendCard.SetMonsterCard(friendCard);
        m_friendCard.SetSelectSlotEvent(0, null);
    }

    public void CancelButtonClicked()
    {
        buttonClickEvent(cancelButtonIndex);
    }

    public void OkayButtonClicked()
    {
        buttonClickEvent(1);
    }
}
