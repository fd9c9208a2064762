using System;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Data;
using WelriMex.Logic;

/// <summary>
/// The user's friend list: every FriendInfo the server sent or the game added, by FriendState.
/// </summary>
public class UserFriendBag
{
    /// <summary>
    /// Raised after a friend's state has changed.
    /// </summary>
    public static event Action FriendListDataChangedEvent;

    private List<FriendInfo> m_friendInfos = new List<FriendInfo>();

    public static void SendFriendListDataChangedEvent()
    {
        if (FriendListDataChangedEvent != null)
        {
            FriendListDataChangedEvent();
        }
    }

    public void Clear()
    {
        m_friendInfos.Clear();
    }

    public void SetFriendInfoList(List<FriendInfo> friendInfos)
    {
        m_friendInfos = new List<FriendInfo>(friendInfos);
    }

    /// <summary>
    /// Replaces the entry for the same friend, or adds it.
    /// </summary>
    public void AddFriendInfo(FriendInfo friendInfo)
    {
        m_friendInfos.RemoveAll(info => info.friendUid == friendInfo.friendUid);
        m_friendInfos.Add(friendInfo);
    }

    public FriendInfo FindFriendInfo(ulong friendUid)
    {
        return m_friendInfos.Find(info => info.friendUid == friendUid);
    }

    public List<FriendInfo> GetRealFriends()
    {
        return m_friendInfos.FindAll(info => info.state == (int)FriendState.kAccepted);
    }

    /// <summary>
    /// Requests from other users that wait for this user's answer.
    /// </summary>
    public List<FriendInfo> GetWaitAcceptFriends()
    {
        return m_friendInfos.FindAll(info => info.state == (int)FriendState.kWaitAccept);
    }

    public bool IsFriend(ulong friendUid)
    {
        FriendInfo info = FindFriendInfo(friendUid);
        return info != null && info.state == (int)FriendState.kAccepted;
    }

    /// <summary>
    /// True while a request between the two users waits for an answer.
    /// </summary>
    public bool HaveFriendInfo(ulong friendUid)
    {
        FriendInfo info = FindFriendInfo(friendUid);
        return info != null && (info.state == (int)FriendState.kRequested || info.state == (int)FriendState.kWaitAccept);
    }

    public bool AllowAddNewFriend()
    {
        return GetRealFriends().Count < TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.friend_max;
    }

    /// <summary>
    /// False while the cooldown after a rejected request or a deleted friend runs.
    /// </summary>
    public bool AllowRequestFriend(ulong friendUid)
    {
        int timeOffset = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
        return GetFriendAvailableTime(friendUid) <= DateTime.UtcNow.AddHours(timeOffset);
    }

    /// <summary>
    /// When a new request to the user is allowed again, in server time (UTC + time_offset);
    /// DateTime.MinValue when there is no cooldown.
    /// </summary>
    public DateTime GetFriendAvailableTime(ulong friendUid)
    {
        FriendInfo info = FindFriendInfo(friendUid);
        if (info == null || (info.state != (int)FriendState.kRejected && info.state != (int)FriendState.kDeleted))
        {
            return DateTime.MinValue;
        }
        return TimeUtility.GetTimeFromTimestamp(info.friendRequestAvailableTimestamp);
    }
}
