/*
 * Keeps the client-side cache of player profiles, friends and guilds, and wraps the social server
 * calls. Most calls follow one pattern: show UIIndicator, send a request through NetworkManager,
 * update local state on success, then invoke taskDone with an empty string or the error text and
 * hide the indicator. Calls that return user or guild ids usually end by chaining
 * RequestPlayerData, which fills PlayerDict so profiles can be resolved by uid; guild lookups
 * likewise fill GuildInfoDict. The current user's guild state lives in fields that
 * InitializeMyGuildInformation resets, and Initialize must run before any request so the
 * dictionaries exist. Friend and guild recommendations are pooled across calls and rotated by how
 * often each candidate was shown.
 */
using WelriMex.Data;
using WelriMex.Logic;
using WelriMex.Network;
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;

// 친구시스템과 길드시스템을 관리하는 매니저
public partial class SocialManager : TMonoSingleton<SocialManager>
{
    // 길드
    private GuildInfo m_myGuildInfo = null;
    /// <summary>
    /// Members of any guild loaded so far, one per uid through addGuildMember, sorted by
    /// joinTimestamp ascending.
    /// </summary>
    private List<GuildMemberInfo> m_totalGuildMemberList = null;
    /// <summary>
    /// Members of the current user's guild only; RequestGuildMemberData replaces it wholesale, and
    /// the ban, admin and sub-admin calls edit or remove entries in it.
    /// </summary>
    private List<GuildMemberInfo> m_myGuildMemberList = null;
    /// <summary>
    /// The current user's own member record; it is written through the MyGuildMemberInfo setter so
    /// the weekly raid energy check runs.
    /// </summary>
    private GuildMemberInfo m_myGuildMemberInfo = null;
    /// <summary>
    /// Set to true by AddGuildPoints whenever points are added locally.
    /// </summary>
    private bool m_updatedMyGuildPoints = false;
    /// <summary>
    /// Join requests the current user has sent, one per guildId; CanRequestJoinGuild counts them
    /// and updateInvalidRecommendGuild flags recommended guilds found here.
    /// </summary>
    private List<GuildJoinInfo> m_myGuildJoinInfos = null;
    /// <summary>
    /// Join requests other users sent to the current user's guild, one per requester uid, oldest
    /// first.
    /// </summary>
    private List<GuildJoinInfo> m_guildJoinInfoListToMyGuild = null;
    /// <summary>
    /// Notices of the current user's guild, one per noticeId, kept newest first.
    /// </summary>
    private List<GuildNoticeInfo> m_myGuildNoticeInfos = null;

    #region Public Events
    /// <summary>
    /// Raised only from removeGuildJoinInfoToMyGuild after an entry actually leaves
    /// m_guildJoinInfoListToMyGuild; adding entries does not raise it.
    /// </summary>
    public static event Action MyGuildJoinInfoListToMyGuildChanged;
    #endregion

    #region Private Values
    /// <summary>
    /// Friend candidates gathered by RequestRecommendFriendList; entries persist between calls,
    /// keep their show counts, and leave only through updateInvalidRecommendFriend.
    /// </summary>
    private List<RecommendFriendData> m_recommendFriendList = new List<RecommendFriendData>();
    #endregion

    #region Public Functions
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    public override void Initialize()
    {
        // Guild state is reset before the dictionaries are recreated; together these discard
        // whatever was cached before.
        InitializeMyGuildInformation();
        initializePlayerDict();
    }

    /// <summary>
    /// PlayerDict 초기화
    /// </summary>
    private void initializePlayerDict()
    {
        // Most request paths read or write these two dictionaries, so Initialize must run before
        // the first request, otherwise the properties are still null.
        PlayerDict = new Dictionary<ulong, PlayerInfo>(); // 유저 정보를 담는 딕셔너리
        GuildInfoDict = new Dictionary<ulong, GuildInfo>(); // 길드정보 딕셔너리
    }

    /// <summary>
    /// This function is called when the MonoBehaviour will be destroyed.
    /// </summary>
    public override void Destroy()
    {
    }
    #endregion

    /// <summary>
    /// Profiles by uid, filled in this class only through AddPlayerInfo; a later result for the
    /// same uid replaces the earlier object.
    /// </summary>
    public Dictionary<ulong, PlayerInfo> PlayerDict { get; set; }

    #region Player
    /// <summary>
    /// 유저 정보가 있는지 확인하는 함수
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public bool CheckPlayerInfoExisted(ulong uid) {
        return PlayerDict.ContainsKey(uid);
    }

    /// <summary>
    /// 엔젤에게 필요한 Uid에 해당하는 유저 정보를 요청하는 함수
    /// </summary>
    public void RequestPlayerData(List<ulong> playerUid, Action<string> taskDone)
    {
        // The indicator stays up until one of the two callbacks runs; both invoke taskDone first
        // and hide the indicator after it.
        UIIndicator.Display(true);

        // The uid list is sent as given; duplicates and uids already in PlayerDict are not
        // filtered here.
        PlayerDataRequest playerDataRequest = new PlayerDataRequest();
        playerDataRequest.playerList = playerUid;

        NetworkManager.Instance.RequestMessage<PlayerDataRequest, PlayerDataResult>(playerDataRequest, delegate (PlayerDataResult playerDataResult) {

            // 체크용
            for (int i = 0; i < playerDataResult.playerInfos.Count; i++)
            {
                // Null entries are skipped, so a uid the server could not resolve stays absent
                // from PlayerDict and later TryGetValue lookups simply find nothing for it.
                if(playerDataResult.playerInfos[i] != null) {

                    AddPlayerInfo(playerDataResult.playerInfos[i]);
                }
            }

            // An empty string means success for every caller in this class; they test it with
            // string.IsNullOrEmpty.
            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            // On failure the error's ToString() text becomes the error string passed to taskDone.
            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// 플레이어 데이터를 딕셔너리에 추가하는 함수
    /// </summary>
    /// <param name="playerInfo"></param>
    public void AddPlayerInfo(PlayerInfo playerInfo) {

        // Upsert: an existing uid is overwritten with the newer object and a new uid is added;
        // playerInfo must not be null because its uid is read first.
        if (PlayerDict.ContainsKey(playerInfo.uid))
        {
            PlayerDict[playerInfo.uid] = playerInfo;
        }
        else
        {
            PlayerDict.Add(playerInfo.uid, playerInfo);
        }
    }
    #endregion

    #region Friend
    /// <summary>
    /// This function is called when you looking for a friend
    /// </summary>
    /// <param name="nickname"></param>
    /// <param name="taskDone"></param>
    public void RequestFriendSearch(string nickname, Action<ulong, string> taskDone)
    {
        // taskDone receives (uid, "") on success and (0, error text) in every failure case, so a
        // uid of 0 always comes with an error string.
        UIIndicator.Display(true);

        FriendSearchRequest friendSearchRequest = new FriendSearchRequest();
        friendSearchRequest.nickname = nickname;

        NetworkManager.Instance.RequestMessage<FriendSearchRequest, FriendSearchResult>(friendSearchRequest, delegate (FriendSearchResult result) {

            // 검색결과 없을 때
            if (result.uid == 0) {

                // The server reports an unknown nickname by returning uid 0, which is turned into
                // this fixed error key instead of a network error.
                taskDone.Invoke(0, "NotFoundFriendNickname");

                UIIndicator.Display(false);
            }
            // 검색결과 있을 때
            else {

            // The found player's profile is loaded into PlayerDict before taskDone runs, so the
            // caller can read it by uid straight away.
            List<ulong> requestPlayerUids = new List<ulong>();
            requestPlayerUids.Add(result.uid);

            RequestPlayerData(requestPlayerUids, delegate (string error) {

                // 에러가 발생하지 않았을 때
                if (string.IsNullOrEmpty(error))
                {
                    // 찾는 플레이어 uid와 error에 Empty String 값을 전달한다.
                    taskDone.Invoke(result.uid, string.Empty);
                }
                // 에러가 발생했을 때
                else
                {
                    // error를 전달한다.
                    taskDone.Invoke(0, error);
                }

                // This hides the indicator shown at the start of the search; RequestPlayerData
                // shows and hides its own before this callback runs.
                UIIndicator.Display(false);
            });
        }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(0, error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// This function is called to friends
    /// </summary>
    /// <param name="friendUid"></param>
    /// <param name="taskDone"></param>
    public void RequestFriendRequest(ulong friendUid, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        FriendRequestRequest friendRequestRequest = new FriendRequestRequest();
        friendRequestRequest.friendUid = friendUid;

        NetworkManager.Instance.RequestMessage<FriendRequestRequest>(friendRequestRequest, delegate () {

            // Only after the server confirms is a local FriendInfo with state 1 added to
            // FriendBag; updateInvalidRecommendFriend reads state 1 to flag a recommended player
            // as isFriend.
            FriendInfo friendInfo = new FriendInfo();
            friendInfo.friendUid = friendUid;
            friendInfo.state = 1;
            UserManager.Instance.FriendBag.AddFriendInfo(friendInfo);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);
        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// This function is called to accpt friend request
    /// </summary>
    /// <param name="friendUid"></param>
    /// <param name="accept"></param>
    /// <param name="taskDone"></param>
    public void RequestAcceptFriend(ulong friendUid, bool accept, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        // friendUid must already be in FriendBag, because the success callback writes to the
        // record found here before the request is sent.
        FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(friendUid);

        FriendAcceptRequest friendAcceptRequest = new FriendAcceptRequest();
        friendAcceptRequest.friendUid = friendUid;
        friendAcceptRequest.accept = accept;

        NetworkManager.Instance.RequestMessage<FriendAcceptRequest>(friendAcceptRequest, delegate () {

            // Accepting sets state 3 and rejecting state 4; updateInvalidRecommendFriend removes
            // state 3 entries from the recommendation pool.
            if (accept) {
                // 친구 수락 시
                friendInfo.state = 3;
            }
            else {
                // 친구 거절하기
                friendInfo.state = 4;

                // The next allowed request time is UtcNow shifted by time_offset plus
                // friend_reject_cooldown hours; with offset 2 and cooldown 24, a rejection at
                // 10:00 UTC yields 12:00 UTC the next day, stored as a Unix timestamp.
                int timeOffset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
                int cooldown = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.friend_reject_cooldown;
                DateTime avaliableTime = DateTime.UtcNow.AddHours(timeOffset).AddHours(cooldown);

                friendInfo.friendRequestAvailableTimestamp = TimeUtility.GetUnixTimestamp(avaliableTime);
            }

            // Friend list listeners are notified after the local record has changed and before
            // taskDone runs.
            UserFriendBag.SendFriendListDataChangedEvent();

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// This function is called to send friend point
    /// </summary>
    /// <param name="friendUid"></param>
    /// <param name="taskDone"></param>
    public void RequestFriendSendPoint(ulong friendUid, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        // Same precondition as accepting: the friend must be in FriendBag because the callback
        // stamps its record.
        FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(friendUid);

        FriendSendPointRequest friendSendPointRequest = new FriendSendPointRequest();
        friendSendPointRequest.friendUid = friendUid;

        NetworkManager.Instance.RequestMessage<FriendSendPointRequest>(friendSendPointRequest, delegate () {

            // 친구 포인트 수치를 변경한다.
            UserManager.Instance.FriendPoint += LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.fp_gift;

            // The send time is stored as UTC now, which is what IsPossibleSendingFriendPoint
            // compares against the latest daily reset.
            friendInfo.lastFriendPointSendTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// This function is called to delete a friend
    /// </summary>
    /// <param name="friendUid"></param>
    /// <param name="taskDone"></param>
    public void RequestDeleteFriend(ulong friendUid, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(friendUid);

        FriendDeleteRequest friendDeleteRequest = new FriendDeleteRequest();
        friendDeleteRequest.friendUid = friendUid;

        NetworkManager.Instance.RequestMessage<FriendDeleteRequest>(friendDeleteRequest, delegate () {

            // 친구 삭제 처리
            friendInfo.state = 5;

            // Deletion uses friend_delete_cooldown in the same formula as rejection; the record
            // stays in FriendBag with state 5 and the new cooldown timestamp.
            int timeOffset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
            int cooldown = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.friend_delete_cooldown;
            DateTime avaliableTime = DateTime.UtcNow.AddHours(timeOffset).AddHours(cooldown);

            friendInfo.friendRequestAvailableTimestamp = TimeUtility.GetUnixTimestamp(avaliableTime);

            // Listeners are notified only after the state and timestamp are both written.
            UserFriendBag.SendFriendListDataChangedEvent();

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Check daily friend point reset
    /// </summary>
    public bool IsPossibleSendingFriendPoint(DateTime lastFriendPointSendTime)
    {
        // Returns true when the last send happened before the reset time
        // TimeUtility.CalculateLastHourResetTime returns for now, daily_reset_time and
        // time_offset; e.g. if that is today 05:00, a send yesterday at 23:00 allows another, a
        // send today at 06:00 does not.
        GlobalValueData globalValueData = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData;

        DateTime dailyResetTime = TimeUtility.CalculateLastHourResetTime(DateTime.UtcNow, globalValueData.daily_reset_time, globalValueData.time_offset);

        // The comparison is strict, so a send exactly at the reset time counts as already sent for
        // the new day.
        return lastFriendPointSendTime < dailyResetTime;
    }

    /// <summary>
    /// This function is called to request friend list
    /// </summary>
    /// <param name="taskDone"></param>
    public void RequestFriendData(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        SocialDataRequest socialDataRequest = new SocialDataRequest();

        NetworkManager.Instance.RequestMessage<SocialDataRequest, SocialDataResult>(socialDataRequest, delegate (SocialDataResult socialDataResult) {

            // A null friend list leaves FriendBag untouched and still reports success.
            if (socialDataResult.friendInfos != null)
            {
                // 결과값을 친구정보리스트에 추가한다.
                UserManager.Instance.FriendBag.SetFriendInfoList(socialDataResult.friendInfos);

                // 추가한 친구 정보 리스트 가운데 엔젤측에 등록되지 않은 친구정보 리스트
                List<ulong> unregisteredPlayerUids = new List<ulong>();

                // 추가한 친구들의 정보
                for (int i = 0; i < socialDataResult.friendInfos.Count; i++)
                {
                    // 만약 엔젤측에 친구 정보가 없다면
                    if (PlayerDict.ContainsKey(socialDataResult.friendInfos[i].friendUid) == false)
                    {
                        // 친구의 UID를 리스트에 추가한다.
                        unregisteredPlayerUids.Add(socialDataResult.friendInfos[i].friendUid);
                    }
                }

                // Only uids missing from PlayerDict are fetched, so cached profiles are not
                // refreshed here; when none are missing no second request is made.
                if (unregisteredPlayerUids.Count > 0)
                {
                    // 추가된 친구들의 정보를 Angel에 등록한다.
                    RequestPlayerData(unregisteredPlayerUids, delegate (string error) {

                        // Unlike several other callers, this one passes the RequestPlayerData
                        // error through to taskDone.
                        taskDone.Invoke(error);

                        UIIndicator.Display(false);
                    });
                }
                else
                {
                    taskDone.Invoke(string.Empty);

                    UIIndicator.Display(false);
                }
            }
            else
            {
                taskDone.Invoke(string.Empty);

                UIIndicator.Display(false);
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Merges newly suggested uids into the pool; a uid already present keeps its show count and
    /// isFriend flag, so repeated suggestions do not reset the rotation.
    /// </summary>
    public void RequestRecommendFriendList(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        FriendRecommendRequest friendRecommendRequest = new FriendRecommendRequest();

        NetworkManager.Instance.RequestMessage<FriendRecommendRequest, FriendRecommendResult>(friendRecommendRequest, delegate (FriendRecommendResult friendRecommendResult) {

            if (friendRecommendResult.recommendFriends != null)
            {
                // A null recommendFriends list adds nothing but still reports success.
                for (int index = 0; index < friendRecommendResult.recommendFriends.Count; index++)
                {
                    // 현재 목록에서 같은 uid가 있는지 찾아본다.
                    RecommendFriendData originData = m_recommendFriendList.Find(data => data.uid == friendRecommendResult.recommendFriends[index]);

                    // 현재 목록에 같은 uid가 없을 경우
                    if (originData == null)
                    {
                        // 목록에 추가 처리를 한다.
                        m_recommendFriendList.Add(new RecommendFriendData(friendRecommendResult.recommendFriends[index]));
                    }
                }
            }

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Hands out up to five candidates, preferring those shown least often.
    /// numberOfAllowRecommended is the highest show count accepted this round: if the pool is empty
    /// or even its best candidate was shown more often, the pool is refilled from the server and
    /// the method calls itself with the limit raised by one, ending with an empty list once the
    /// limit reaches 10.
    /// </summary>
    public void GetRecommendFriends(Action<List<PlayerInfo>> taskDone, int numberOfAllowRecommended = 0)
    {
        UIIndicator.Display(true);

        // Starting from the default 0, this bound allows at most ten refills (limits 0 through 9)
        // before the empty list is returned.
        if (numberOfAllowRecommended >= 10)
        {
            // 아무 친구정보가 없는 상태로 전달한다.
            taskDone.Invoke(new List<PlayerInfo>());

            UIIndicator.Display(false);
        }
        else
        {
            // Stale entries are handled first so the sort and the head check below see current
            // friend states.
            updateInvalidRecommendFriend();

            // 우선 순위로 정렬한다 : friend? -> 개수
            m_recommendFriendList.Sort((data1, data2) => data1.isFriend == data2.isFriend ? data1.numberOfRecommended.CompareTo(data2.numberOfRecommended) : data1.isFriend.CompareTo(data2.isFriend));

            // After the sort, isFriend false comes before true and then lower numberOfRecommended
            // first, so index 0 is the best candidate; e.g. counts {0, 2} with no friend flags put
            // the count-0 entry first, which passes with limit 0.
            if (m_recommendFriendList.Count == 0 || m_recommendFriendList[0].numberOfRecommended > numberOfAllowRecommended)
            {
                // The refill's error is not inspected; the retry runs either way. Example: every
                // entry shown once and the server adds nothing new: limit 0 fails the head check,
                // the retry with limit 1 accepts the same head with count 1.
                RequestRecommendFriendList(delegate (string error) {

                    GetRecommendFriends(taskDone, numberOfAllowRecommended + 1);

                    UIIndicator.Display(false);
                });
            }
            else
            {
                // 5명을 추천한다
                List<RecommendFriendData> recommendFriendList = m_recommendFriendList.GetRange(0, Mathf.Clamp(5, 1, m_recommendFriendList.Count));

                // 중복 추천을 방지하기 위해 추천수를 올리는 작업
                List<ulong> resultRecommendFriendUidList = new List<ulong>();
                // GetRange takes Mathf.Clamp(5, 1, Count) entries, which is min(5, Count) since
                // Count is at least 1 here; with 3 entries it takes 3. GetRange copies references,
                // so Recommend() bumps the pooled entries themselves and pushes them back in the
                // next sort.
                for (int index = 0; index < recommendFriendList.Count; index++)
                {
                    resultRecommendFriendUidList.Add(recommendFriendList[index].uid);
                    recommendFriendList[index].Recommend();
                }

                // The fetch error is ignored; the result holds only the uids found in PlayerDict
                // afterwards, in recommendation order, so it may contain fewer than five players.
                RequestPlayerData(resultRecommendFriendUidList, delegate (string error) {

                    // 친구 정보들을 담을 리스트
                    List<PlayerInfo> resultPlayerInfoList = new List<PlayerInfo>();

                    // 친구의 정보를 찾는다.
                    for (int index = 0; index < resultRecommendFriendUidList.Count; index++)
                    {
                        PlayerInfo playerInfo;
                        if (PlayerDict.TryGetValue(resultRecommendFriendUidList[index], out playerInfo))
                        {
                            resultPlayerInfoList.Add(playerInfo);
                        }
                    }

                    // 친구 정보리스트를 전달한다.
                    taskDone.Invoke(resultPlayerInfoList);

                    UIIndicator.Display(false);
                });
            }
        }
    }

    /// <summary>
    /// Checks pool entries not yet flagged isFriend against FriendBag: states 2 and 3 are removed,
    /// state 1 sets isFriend, and uids absent from FriendBag or in other states stay unchanged.
    /// Entries already flagged isFriend are not looked up again.
    /// </summary>
    private void updateInvalidRecommendFriend()
    {
        // 추천 목록에서 제외할 친구 정보
        List<RecommendFriendData> invalidRecommendFriendList = new List<RecommendFriendData>();

        for (int index = 0; index < m_recommendFriendList.Count; index++)
        {
            if (m_recommendFriendList[index].isFriend == false)
            {
                FriendInfo friendInfo = UserManager.Instance.FriendBag.FindFriendInfo(m_recommendFriendList[index].uid);
                if (friendInfo != null)
                {
                    if (friendInfo.state == 3 || friendInfo.state == 2)
                    {
                        invalidRecommendFriendList.Add(m_recommendFriendList[index]);
                    }
                    else if (friendInfo.state == 1)
                    {
                        m_recommendFriendList[index].isFriend = true;
                    }
                }
            }
        }

        // Removal happens after the scan so the index loop over m_recommendFriendList does not
        // skip entries while the list shrinks.
        for (int index = 0; index < invalidRecommendFriendList.Count; index++)
        {
            m_recommendFriendList.Remove(invalidRecommendFriendList[index]);
        }
    }
    #endregion

    #region Guild
    public GuildInfo MyGuildInfo
    {
        get
        {
            return m_myGuildInfo;
        }
        set
        {
            // When a guild is replaced by another copy, old and new points are converted to levels
            // and checkGuildStoreData refreshes the store if a gained level opens slots; this runs
            // before the new value is stored, and assigning to or from null skips it.
            if (m_myGuildInfo != null && value != null) {
                
                int beforePoint = CommonDCUILogic.CalculateGuildLevel(m_myGuildInfo.point);
                int currentPoint = CommonDCUILogic.CalculateGuildLevel(value.point);
                
                checkGuildStoreData(beforePoint, currentPoint);
            }

            m_myGuildInfo = value;
            
            // The emblem id is persisted on every non-null assignment; assigning null leaves the
            // stored id, which callers clear separately with setMyGuildEmblemDataId(0).
            if (value != null)
            {
                setMyGuildEmblemDataId((int)value.emblem);
            }
        }
    }

    /// <summary>
    /// Every level from beforeLevel to currentLevel must be a key of GuildLevelDataDict, otherwise
    /// the indexer throws KeyNotFoundException. An unchanged or lower level runs no iterations.
    /// </summary>
    private void checkGuildStoreData(int beforeLevel, int currentLevel) {

        // The slot count of the old level is read first. The loop below asks for new store data
        // when any level gained up to the new one has more slots than that.
        int openStoreCount = LogicDataManager.Instance.GuildDataStorage.GuildLevelDataDict[beforeLevel].store_slot_num;

        // Example: old level 2 with 3 slots, new level 5, where levels 3, 4 and 5 have 3, 4 and 5
        // slots; openStoreCount stays 3, so levels 4 and 5 each send RequestShopData, two requests
        // in total.
        for (int level = beforeLevel + 1; level <= currentLevel; level++) {  

            if (openStoreCount < LogicDataManager.Instance.GuildDataStorage.GuildLevelDataDict[level].store_slot_num) {

                // 레벨업하면서 상점이 변경된 경우, 새상점을 가지고 옴
                StoreManager.Instance.RequestShopData(StoreType.kGuild, delegate (string error) { });
            }
        }
    }

    /// <summary>
    /// The key includes the current user's uid, so each account on the device keeps its own stored
    /// emblem id in PlayerPrefs.
    /// </summary>
    private void setMyGuildEmblemDataId(int dataId)
    {
        PlayerPrefs.SetInt(string.Format("guildemblemdataid_{0}", UserManager.Instance.UserProperty.uid), dataId);
    }

    public int GetMyGuildEmblemDataId()
    {
        // Returns 0 when nothing is stored for this uid, the same value written when the user has
        // no guild.
        return PlayerPrefs.GetInt(string.Format("guildemblemdataid_{0}", UserManager.Instance.UserProperty.uid), 0);
    }

    public List<GuildMemberInfo> TotalGuildMemberList
    {
        get
        {
            return m_totalGuildMemberList;
        }
    }

    public List<GuildMemberInfo> MyGuildMemberList
    {
        get
        {
            return m_myGuildMemberList;
        }
    }

    public GuildMemberInfo MyGuildMemberInfo
    {
        get
        {
            return m_myGuildMemberInfo;
        }
        set
        {
            // The field is assigned first because setGuildRaidEnergy writes through
            // m_myGuildMemberInfo rather than through its parameters.
            m_myGuildMemberInfo = value;
            if (value != null)
            {
                setGuildRaidEnergy(value.guildRaidEnergy, value.guildRaidTimestamp);
            }
        }
    }

    /// <summary>
    /// If the member's last raid check is before the weekly reset time computed from
    /// guild_raid_weekly_reset_time and time_offset, energy is set to the guild level's
    /// guild_raid_enter_count; otherwise the server value stays.
    /// </summary>
    private void setGuildRaidEnergy(uint energy, long lastCheck)
    {
        GlobalValueData globalValueData = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData;
        int timeOffset = globalValueData.time_offset;
        int guildRaidWeeklyResetTime = LogicDataManager.Instance.GuildValueDataStorage.GuildValueData.guild_raid_weekly_reset_time;
        DateTime lastCheckDateTime = TimeUtility.GetTimeFromTimestamp(lastCheck);
        DateTime lastWeekResetTime = TimeUtility.CalculateLastHourResetTime(DateTime.UtcNow, guildRaidWeeklyResetTime, timeOffset);
        // The refill needs MyGuildInfo, because the level is derived from the guild's points;
        // without it nothing changes.
        if (lastCheckDateTime < lastWeekResetTime) {
            if (MyGuildInfo != null) {
                int guildLevel = CommonDCUILogic.CalculateGuildLevel(MyGuildInfo.point);
                m_myGuildMemberInfo.guildRaidEnergy = (uint)LogicDataManager.Instance.GuildDataStorage.GuildLevelDataDict[guildLevel].guild_raid_enter_count;
            }
        }
    }

    /// <summary>
    /// Does nothing when the user's member record is not loaded; the points change only the local
    /// copy.
    /// </summary>
    public void AddGuildPoints(int points)
    {
        if (MyGuildMemberInfo != null)
        {
            MyGuildMemberInfo.guildPoint += (uint)points;
            m_updatedMyGuildPoints = true;
        }
    }

    /// <summary>
    /// Inserts each member without sorting and sorts once at the end, instead of once per member.
    /// </summary>
    private void addGuildMemberList(List<GuildMemberInfo> guildMemberInfos)
    {
        for (int index = 0; index < guildMemberInfos.Count; index++)
        {
            addGuildMember(guildMemberInfos[index], false);
        }
        sortTotalGuildMemberList();
    }

    private void addGuildMember(GuildMemberInfo guildMemberInfo, bool sort = true)
    {
        // Members with uid 0 are ignored by both the add and the remove paths.
        if (guildMemberInfo.uid == 0)
        {
            return;
        }

        // An existing record with the same uid is removed and the new object appended, keeping one
        // entry per uid; only the sort restores joinTimestamp order.
        GuildMemberInfo originGuildMember = m_totalGuildMemberList.Find(memberInfo => memberInfo.uid == guildMemberInfo.uid);
        if (originGuildMember != null)
        {
            m_totalGuildMemberList.Remove(originGuildMember);
        }

        m_totalGuildMemberList.Add(guildMemberInfo);

        if (sort)
        {
            sortTotalGuildMemberList();
        }
    }

    private void removeGuildMemberInfo(GuildMemberInfo guildMemberInfo)
    {
        if (guildMemberInfo.uid == 0)
        {
            return;
        }

        // Only members of the current user's guild are taken out of m_myGuildMemberList; the total
        // list is checked for any guild.
        if (MyGuildInfo != null && guildMemberInfo.guildId == MyGuildInfo.guildId)
        {
            GuildMemberInfo originGuildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == guildMemberInfo.uid);
            if (originGuildMemberInfo != null)
            {
                m_myGuildMemberList.Remove(originGuildMemberInfo);
            }

            sortMyGuildMemberList();
        }

        GuildMemberInfo totalOriginGuildMemberInfo = m_totalGuildMemberList.Find(memberInfo => memberInfo.uid == guildMemberInfo.uid);
        if (totalOriginGuildMemberInfo != null)
        {
            m_totalGuildMemberList.Remove(guildMemberInfo);
        }

        sortTotalGuildMemberList();
    }

    private void sortMyGuildMemberList()
    {
        // Ascending joinTimestamp puts the longest-standing members first; List.Sort is not
        // stable, so members with equal timestamps may swap places.
        m_myGuildMemberList.Sort((memberInfo1, memberInfo2) => (memberInfo1.joinTimestamp).CompareTo(memberInfo2.joinTimestamp));
    }

    private void sortTotalGuildMemberList()
    {
        m_totalGuildMemberList.Sort((memberInfo1, memberInfo2) => (memberInfo1.joinTimestamp).CompareTo(memberInfo2.joinTimestamp));
    }

    /// <summary>
    /// Searches only the current user's guild list and returns null for unknown uids or members of
    /// other guilds.
    /// </summary>
    public GuildMemberInfo FindGuildMemberInfo(ulong uid)
    {
        return m_myGuildMemberList.Find(guildMemberInfo => guildMemberInfo.uid == uid);
    }

    public List<GuildJoinInfo> MyGuildJoinInfos
    {
        get
        {
            return m_myGuildJoinInfos;
        }
    }

    /// <summary>
    /// Same batch pattern as addGuildMemberList: merge without sorting, sort once at the end.
    /// </summary>
    private void addMyGuildJoinInfos(List<GuildJoinInfo> guildJoinInfos)
    {
        for (int index = 0; index < guildJoinInfos.Count; index++)
        {
            addMyGuildJoinInfo(guildJoinInfos[index], false);
        }
        sortMyGuildJoinInfos();
    }

    /// <summary>
    /// Keyed by guildId, so a second request to the same guild does not add another entry.
    /// </summary>
    private void addMyGuildJoinInfo(GuildJoinInfo guildJoinInfo, bool sort = true)
    {
        GuildJoinInfo currentGuildJoinInfo = m_myGuildJoinInfos.Find(joinInfo => joinInfo.guildId == guildJoinInfo.guildId);
        if (currentGuildJoinInfo == null)
        {
            m_myGuildJoinInfos.Add(guildJoinInfo);
        }
        else
        {
            currentGuildJoinInfo = guildJoinInfo;
        }

        if (sort)
        {
            sortMyGuildJoinInfos();
        }
    }

    /// <summary>
    /// Oldest request first.
    /// </summary>
    private void sortMyGuildJoinInfos()
    {
        m_myGuildJoinInfos.Sort((guildJoinInfo1, guildJoinInfo2) => (guildJoinInfo1.requestTimestamp).CompareTo(guildJoinInfo2.requestTimestamp));
    }

    private void sendMyGuildJoinInfoListToMyGuildChangedEvent()
    {
        if (MyGuildJoinInfoListToMyGuildChanged != null)
        {
            MyGuildJoinInfoListToMyGuildChanged();
        }
    }

    public List<GuildJoinInfo> GuildJoinInfoListToMyGuild
    {
        get
        {
            return m_guildJoinInfoListToMyGuild;
        }
    }

    /// <summary>
    /// Same batch pattern: merge each request without sorting, then sort once.
    /// </summary>
    private void addGuildJoinInfoListToMyGuild(List<GuildJoinInfo> guildJoinInfos)
    {
        for (int index = 0; index < guildJoinInfos.Count; index++)
        {
            addGuildJoinInfoToMyGuild(guildJoinInfos[index], false);
        }
        sortGuildJoinInfoListToMyGuild();
    }

    /// <summary>
    /// Keyed by requester uid, one entry per user asking to join.
    /// </summary>
    private void addGuildJoinInfoToMyGuild(GuildJoinInfo guildJoinInfo, bool sort = true)
    {
        GuildJoinInfo originInfo = m_guildJoinInfoListToMyGuild.Find(joinInfo => joinInfo.uid == guildJoinInfo.uid);
        if (originInfo == null)
        {
            m_guildJoinInfoListToMyGuild.Add(guildJoinInfo);
        }
        else
        {
            originInfo = guildJoinInfo;
        }

        if (sort)
        {
            sortGuildJoinInfoListToMyGuild();
        }
    }

    private void sortGuildJoinInfoListToMyGuild()
    {
        m_guildJoinInfoListToMyGuild.Sort((guildJoinInfo1, guildJoinInfo2) => (guildJoinInfo1.requestTimestamp).CompareTo(guildJoinInfo2.requestTimestamp));
    }

    /// <summary>
    /// The event fires only when an entry was found and removed; an unknown uid is silent.
    /// </summary>
    private void removeGuildJoinInfoToMyGuild(ulong uid)
    {
        GuildJoinInfo guildJoinInfo = m_guildJoinInfoListToMyGuild.Find(joinInfo => joinInfo.uid == uid);
        if (guildJoinInfo != null)
        {
            m_guildJoinInfoListToMyGuild.Remove(guildJoinInfo);
            sendMyGuildJoinInfoListToMyGuildChangedEvent();
        }
    }

    public List<GuildNoticeInfo> MyGuildNoticeInfos
    {
        get
        {
            return m_myGuildNoticeInfos;
        }
    }

    /// <summary>
    /// Same batch pattern as the other lists; a single notice is also added through here so the
    /// list is re-sorted.
    /// </summary>
    private void addMyGuildNoticeInfos(List<GuildNoticeInfo> guildNoticeInfos)
    {
        for (int index = 0; index < guildNoticeInfos.Count; index++)
        {
            addMyGuildNoticeInfo(guildNoticeInfos[index], false);
        }
        sortMyGuildNoticeInfos();
    }

    /// <summary>
    /// Keyed by noticeId, so a notice already present is not added twice.
    /// </summary>
    private void addMyGuildNoticeInfo(GuildNoticeInfo guildNoticeInfo, bool sort = true)
    {
        GuildNoticeInfo currentInfo = m_myGuildNoticeInfos.Find(noticeInfo => noticeInfo.noticeId == guildNoticeInfo.noticeId);
        if (currentInfo == null)
        {
            m_myGuildNoticeInfos.Add(guildNoticeInfo);
        }
        else
        {
            currentInfo = guildNoticeInfo;
        }

        if (sort)
        {
            sortMyGuildNoticeInfos();
        }
    }

    /// <summary>
    /// The arguments are compared in reverse order, so the newest writeTimestamp comes first;
    /// timestamps 100, 300, 200 sort as 300, 200, 100.
    /// </summary>
    private void sortMyGuildNoticeInfos()
    {
        m_myGuildNoticeInfos.Sort((guildNoticeInfo1, guildNoticeInfo2) => (guildNoticeInfo2.writeTimestamp).CompareTo(guildNoticeInfo1.writeTimestamp));
    }

    /// <summary>
    /// Assigning null through the MyGuildInfo property skips the store check and emblem write. All
    /// list fields get fresh empty lists, so list references taken earlier keep their old contents;
    /// MyGuildMemberInfo, GuildInfoDict and the recommendation pools are left as they are.
    /// </summary>
    public void InitializeMyGuildInformation()
    {
        // 길드 정보
        MyGuildInfo = null;
        MyGuildRaidInfo = null;

        // 길드원 정보
        m_totalGuildMemberList = new List<GuildMemberInfo>();
        m_myGuildMemberList = new List<GuildMemberInfo>();

        // 가입요청 정보
        m_myGuildJoinInfos = new List<GuildJoinInfo>();

        // 길드의 요청 리스트
        m_guildJoinInfoListToMyGuild = new List<GuildJoinInfo>();

        // 길드 공지
        m_myGuildNoticeInfos = new List<GuildNoticeInfo>();
    }

    /// <summary>
    /// Allows a new join request while fewer than 10 of the user's own requests are pending,
    /// counted from the local list that RequestJoinGuild, RequestGuildCancelJoin and
    /// RequestMyRequestedGuildList maintain.
    /// </summary>
    public bool CanRequestJoinGuild()
    {
        return m_myGuildJoinInfos.Count < 10;
    }

    /// <summary>
    /// Loads the user's guild membership in stages: guild and member record for myId, then profiles
    /// of the user and the guild admin, then the whole member list through RequestGuildMemberData,
    /// which delivers the final taskDone. It shows no indicator itself; the nested requests show
    /// their own.
    /// </summary>
    public void RequestRoutineGetMyGuildInformation(ulong myId, Action<string> taskDone)
    {
        List<ulong> myUidList = new List<ulong>() { myId };

        GuildUserDataRequest guildUserDataRequest = new GuildUserDataRequest();
        guildUserDataRequest.uids = myUidList;

        NetworkManager.Instance.RequestMessage<GuildUserDataRequest, GuildUserDataResult>(guildUserDataRequest, delegate (GuildUserDataResult guildUserDataResult) {

            // No guild is signalled by an empty list or a first guildId of 0; only the first entry
            // is read, as the request carries just myId.
            if (guildUserDataResult.guildInfos != null && guildUserDataResult.guildInfos.Count > 0 && guildUserDataResult.guildInfos[0].guildId != 0)
            {
                MyGuildInfo = guildUserDataResult.guildInfos[0];

                setMyGuildEmblemDataId((int)guildUserDataResult.guildInfos[0].emblem);
                // The admin's uid joins the lookup list so the guild master's profile ends up in
                // PlayerDict.
                myUidList.Add(guildUserDataResult.guildInfos[0].admin);
            }
            else
            {
                // Without a guild the stored emblem id is reset to 0 and every guild list is
                // cleared.
                setMyGuildEmblemDataId(0);

                // 길드에 가입되지 않았으므로 내 길드 정보를 Null로 처리
                InitializeMyGuildInformation();
            }

            if (guildUserDataResult.memberInfos != null && guildUserDataResult.memberInfos.Count > 0 && guildUserDataResult.memberInfos[0].uid != 0)
            {
                // Assigning through the property also runs the weekly raid energy check, which
                // depends on MyGuildInfo having been set just above.
                MyGuildMemberInfo = guildUserDataResult.memberInfos[0];

                // 길드 가입 유저 리스트
                if (guildUserDataResult.memberInfos[0].memberType == 1 || guildUserDataResult.memberInfos[0].memberType == 2)
                {
                    // Member types 1 and 2, the values RequestChangeAdmin and
                    // RequestChangeSubAdmin assign to the admin and sub admins, also load the join
                    // requests sent to the guild; this runs alongside the rest and its result is
                    // ignored.
                    RequestRequestedUserListToMyGuild(delegate (string error) {
                    });
                }
            }
            else
            {
                MyGuildMemberInfo = null;
            }

            // 이 정보들을 Request 한다.
            RequestPlayerData(myUidList, delegate (string error) {

                // Player 정보를 참조할 수 있을 때만 MyGuildInfo에 값을 기록한다.
                if (string.IsNullOrEmpty(error))
                {
                    // When the user has no guild, error is the empty string from
                    // RequestPlayerData, so taskDone still reports success.
                    if (MyGuildInfo != null)
                    {
                        // 결과값에 오류가 없으므로 리턴 값이 NUll이 되도록 한다.
                        RequestGuildMemberData(MyGuildInfo.guildId, taskDone);
                    }
                    else
                    {
                        // 결과값이 null 이므로 오류 메세지를 보낸다.
                        taskDone.Invoke(error.ToString());
                    }
                }
                else
                {
                    // 결과값이 null 이므로 오류 메세지를 보낸다.
                    taskDone.Invoke(error.ToString());
                }
            });

        }, delegate (RequestErrorType error) {

            // On a network failure only taskDone is called; no guild state changes.
            taskDone.Invoke(error.ToString());
        });
    }

    /// <summary>
    /// Guilds by guildId, filled by addAndUpdateGuildInfoDict; GetRecommendGuilds reads its results
    /// from here.
    /// </summary>
    public Dictionary<ulong, GuildInfo> GuildInfoDict { get; set; }

    /// <summary>
    /// Guilds with id 0 are skipped. An existing entry is overwritten, and if it is the user's own
    /// guild MyGuildInfo is replaced too, running the store check and emblem write in its setter; a
    /// new entry never touches MyGuildInfo.
    /// </summary>
    private void addAndUpdateGuildInfoDict(GuildInfo guildInfo)
    {
        if (guildInfo.guildId != 0)
        {
            if (GuildInfoDict.ContainsKey(guildInfo.guildId))
            {
                if (MyGuildInfo != null && guildInfo.guildId == MyGuildInfo.guildId)
                {
                    MyGuildInfo = guildInfo;
                }

                GuildInfoDict[guildInfo.guildId] = guildInfo;
            }
            else
            {
                GuildInfoDict.Add(guildInfo.guildId, guildInfo);
            }
        }
    }

    public void RequestGuildCreate(string name, string description, int emblemId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildCreateRequest guildCreateRequest = new GuildCreateRequest();
        guildCreateRequest.name = name;
        guildCreateRequest.desc = description;
        guildCreateRequest.emblem = (uint)emblemId;

        NetworkManager.Instance.RequestMessage<GuildCreateRequest, GuildCreateResult>(guildCreateRequest, delegate (GuildCreateResult guildCreateResult) {

            // Analytics events in the guild calls are logged only after the server has confirmed
            // the action.
            GoogleAnalyticsLS.LogEvent("Action", "Guild", "ActionGuildCreate");

            // The create result itself is not read; the new guild is loaded by running the full
            // membership routine for the current user, and the indicator stays up until that
            // finishes.
            RequestRoutineGetMyGuildInformation(UserManager.Instance.UserProperty.uid, delegate (string error) {

                if (string.IsNullOrEmpty(error))
                {
                    taskDone.Invoke(string.Empty);
                }
                else
                {
                    taskDone.Invoke(error);
                }

                UIIndicator.Display(false);
            });

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestSearchGuildData(string guildName, Action<string, GuildInfo> taskDone)
    {
        UIIndicator.Display(true);

        GuildSearchRequest guildSearchRequest = new GuildSearchRequest();
        guildSearchRequest.name = guildName;

        NetworkManager.Instance.RequestMessage<GuildSearchRequest, GuildSearchResult>(guildSearchRequest, delegate (GuildSearchResult guildSearchResult) {

            // 길드를 찾았을 때
            if (guildSearchResult.guildInfo.guildId != 0)
            {
                // A found guild is cached in GuildInfoDict before its admin's profile is loaded;
                // guildId 0 means no match and yields "NotFoundGuild" with a null GuildInfo.
                addAndUpdateGuildInfoDict(guildSearchResult.guildInfo);

                List<ulong> playerUids = new List<ulong>(){ guildSearchResult.guildInfo.admin };

                // Even when the admin lookup fails, the guild info is still passed to taskDone
                // along with the error.
                RequestPlayerData(playerUids, delegate (string requestPlayerDataError) {

                    // 에러가 발생하지 않았을 때
                    if (string.IsNullOrEmpty(requestPlayerDataError))
                    {
                        // 찾는 플레이어 uid와 error에 Empty String 값을 전달한다.
                        taskDone.Invoke(string.Empty, guildSearchResult.guildInfo);

                        UIIndicator.Display(false);
                    }
                    // 에러가 발생했을 때
                    else
                    {
                        // error를 전달한다.
                        taskDone.Invoke(requestPlayerDataError, guildSearchResult.guildInfo);

                        UIIndicator.Display(false);
                    }
                });
            }
            // 길드를 못 찾았을 때
            else
            {
                taskDone.Invoke("NotFoundGuild", null);

                UIIndicator.Display(false);
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString(), null);

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Looks up guild and member records for a list of users; useIndicator false keeps the overlay
    /// hidden, and every exit checks it before hiding.
    /// </summary>
    public void RequestUserGuildData(List<ulong> userIds, Action<string> taskDone, bool useIndicator = true)
    {
        if (useIndicator)
        {
            UIIndicator.Display(true);
        }

        GuildUserDataRequest guildUserDataRequest = new GuildUserDataRequest();
        guildUserDataRequest.uids = userIds;

        NetworkManager.Instance.RequestMessage<GuildUserDataRequest, GuildUserDataResult>(guildUserDataRequest, delegate (GuildUserDataResult guildUserDataResult) {

            // 엔젤과 통신을 하기 위한 유저 ID 보관 리스트
            List<ulong> playerUidList = new List<ulong>();

            // Only the first member is checked for uid 0.
            if (guildUserDataResult != null && guildUserDataResult.memberInfos != null && guildUserDataResult.memberInfos.Count > 0 && guildUserDataResult.memberInfos[0].uid != 0)
            {
                // 길드원 리스트를 추가한다.
                addGuildMemberList(guildUserDataResult.memberInfos);

                // Every member goes into the total list first; members of the user's own guild are
                // then also swapped into m_myGuildMemberList by uid, which is not re-sorted here.
                for (int index = 0; index < guildUserDataResult.memberInfos.Count; index++) {

                    if (MyGuildInfo != null && guildUserDataResult.memberInfos[index].guildId == MyGuildInfo.guildId)
                    {
                        GuildMemberInfo originGuildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == guildUserDataResult.memberInfos[index].uid);
                        if (originGuildMemberInfo != null)
                        {
                            m_myGuildMemberList.Remove(originGuildMemberInfo);
                        }

                        m_myGuildMemberList.Add(guildUserDataResult.memberInfos[index]);

                        // A member counts as the current user if its uid matches the landing
                        // result's userInfo.uid or UserProperty.uid; MyGuildMemberInfo is taken
                        // from it only while still null, so an existing record is not overwritten.
                        if ((UserManager.Instance.GetGameLandingUserDataResult() != null &&
                            guildUserDataResult.memberInfos[index].uid == UserManager.Instance.GetGameLandingUserDataResult().userInfo.uid)
                            || guildUserDataResult.memberInfos[index].uid == UserManager.Instance.UserProperty.uid)
                        {
                            if (MyGuildMemberInfo == null)
                            {
                                MyGuildMemberInfo = guildUserDataResult.memberInfos[index];
                            }
                        }
                    }
                    // Every member uid is queued for a profile lookup, including members of other
                    // guilds.
                    playerUidList.Add(guildUserDataResult.memberInfos[index].uid);
                }
            }

            // Guild id 0 on the first guild means no guild.
            if (guildUserDataResult != null && guildUserDataResult.guildInfos != null && guildUserDataResult.guildInfos.Count > 0 && guildUserDataResult.guildInfos[0].guildId != 0)
            {
                // 엔젤과 통신을 하기 위한 유저 ID를 보관하기 위해 길드 정보들 안에 있는 길드 마스터 ID를 추가한다.
                AddGuildInfos(guildUserDataResult.guildInfos);

                // Admin uids are appended so guild masters' profiles load too; an admin who is
                // also in memberInfos appears twice in the list.
                for (int index = 0; index < guildUserDataResult.guildInfos.Count; index++) {

                    playerUidList.Add(guildUserDataResult.guildInfos[index].admin);
                }
            }

            if (playerUidList.Count > 0)
            {
                RequestPlayerData(playerUidList, delegate (string error) {

                    // The profile lookup's error is dropped: taskDone reports success whenever the
                    // guild request itself succeeded.
                    taskDone.Invoke(string.Empty);
                    if (useIndicator)
                    {
                        UIIndicator.Display(false);
                    }
                });
            }
            else
            {
                taskDone.Invoke(string.Empty);
                if (useIndicator)
                {
                    UIIndicator.Display(false);
                }
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());
            if (useIndicator)
            {
                UIIndicator.Display(false);
            }
        });
    }

    /// <summary>
    /// Refreshes only the user's own guild record; MyGuildInfo must be set, since its guildId is
    /// read before the request is built.
    /// </summary>
    public void RequestMyGuildData(Action<string> taskDone)
    {
        RequestGuildData(new List<ulong>() { MyGuildInfo.guildId }, delegate (string error) {
            if (string.IsNullOrEmpty(error))
            {
                // 결과값에 오류가 없으므로 리턴 값이 NUll이 되도록 한다.
                taskDone.Invoke(string.Empty);
            }
            else
            {
                // 결과값이 null 이므로 오류 메세지를 보낸다.
                taskDone.Invoke(error);
            }
        }, true);
    }

    /// <summary>
    /// Fetches guilds by id into GuildInfoDict and loads their admins' profiles; if the first
    /// returned guild has id 0 nothing is cached and no profiles are requested.
    /// </summary>
    public void RequestGuildData(List<ulong> guildIds, Action<string> taskDone, bool useIndicator = true)
    {
        if (useIndicator)
        {
            UIIndicator.Display(true);
        }

        GuildDataRequest guildDataRequest = new GuildDataRequest();
        guildDataRequest.guildIds = guildIds;

        NetworkManager.Instance.RequestMessage<GuildDataRequest, GuildDataResult>(guildDataRequest, delegate (GuildDataResult guildDataResult) {

            List<ulong> playerUidList = new List<ulong>();

            // Only the first guild is checked for id 0; later zero ids are dropped individually by
            // addAndUpdateGuildInfoDict.
            if (guildDataResult.guildInfos != null && guildDataResult.guildInfos.Count > 0 && guildDataResult.guildInfos[0].guildId != 0
                )
            {
                AddGuildInfos(guildDataResult.guildInfos);

                for (int index = 0; index < guildDataResult.guildInfos.Count; index++)
                {
                    playerUidList.Add(guildDataResult.guildInfos[index].admin);
                }
            }

            if (playerUidList.Count > 0)
            {
                RequestPlayerData(playerUidList, delegate (string error) {

                    // As in RequestUserGuildData, the profile error is not passed on to taskDone.
                    taskDone.Invoke(string.Empty);
                    if (useIndicator)
                    {
                        UIIndicator.Display(false);
                    }
                });
            }
            else
            {
                taskDone.Invoke(string.Empty);
                if (useIndicator)
                {
                    UIIndicator.Display(false);
                }
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());
            if (useIndicator)
            {
                UIIndicator.Display(false);
            }
        });
    }

    /// <summary>
    /// Each guild goes through addAndUpdateGuildInfoDict, so id-0 entries are skipped one by one
    /// and the user's own guild also refreshes MyGuildInfo.
    /// </summary>
    private void AddGuildInfos(List<GuildInfo> guildInfos)
    {
        for (int index = 0; index < guildInfos.Count; index++) {

            addAndUpdateGuildInfoDict(guildInfos[index]);
        }
    }

    public void RequestGuildMemberData(ulong guildId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildMemberDataRequest guildMemberDataRequest = new GuildMemberDataRequest();
        guildMemberDataRequest.guildId = guildId;

        NetworkManager.Instance.RequestMessage<GuildMemberDataRequest, GuildMemberDataResult>(guildMemberDataRequest, delegate (GuildMemberDataResult guildMemberDataResult) {

            List<ulong> playerUidList = new List<ulong>();

            if (guildMemberDataResult != null && guildMemberDataResult.memberInfos != null)
            {
                // Members go into the total list first; for the user's own guild the server's list
                // object then becomes m_myGuildMemberList, so both lists share the same member
                // objects and edits through one are seen in the other.
                addGuildMemberList(guildMemberDataResult.memberInfos);

                if (MyGuildInfo != null && guildId == MyGuildInfo.guildId)
                {
                    m_myGuildMemberList = guildMemberDataResult.memberInfos;
                }

                for (int index = 0; index < guildMemberDataResult.memberInfos.Count; index++)
                {
                    // Every member uid is queued so the whole member list can be shown with
                    // profiles.
                    playerUidList.Add(guildMemberDataResult.memberInfos[index].uid);
                }
            }

            if (playerUidList.Count > 0)
            {
                RequestPlayerData(playerUidList, delegate (string error) {

                    taskDone.Invoke(string.Empty);

                    UIIndicator.Display(false);
                });
            }
            else
            {
                taskDone.Invoke(string.Empty);

                UIIndicator.Display(false);
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Merges join requests sent to the user's guild by requester uid, then loads the requesters'
    /// profiles; cached entries missing from the new result stay in the list.
    /// </summary>
    public void RequestRequestedUserListToMyGuild(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildJoinRequestDataRequest guildJoinRequestDataRequest = new GuildJoinRequestDataRequest();

        NetworkManager.Instance.RequestMessage<GuildJoinRequestDataRequest, GuildJoinRequestDataResult>(guildJoinRequestDataRequest, delegate (GuildJoinRequestDataResult guildJoinRequestDataResult) {

            List<ulong> playerUidList = new List<ulong>();

            if (guildJoinRequestDataResult != null && guildJoinRequestDataResult.joinInfos != null)
            {
                // Merging does not raise MyGuildJoinInfoListToMyGuildChanged; only removals do.
                addGuildJoinInfoListToMyGuild(guildJoinRequestDataResult.joinInfos);

                for (int index = 0; index < guildJoinRequestDataResult.joinInfos.Count; index++)
                {
                    playerUidList.Add(guildJoinRequestDataResult.joinInfos[index].uid);
                }
            }

            if (playerUidList.Count > 0)
            {
                RequestPlayerData(playerUidList, delegate (string error) {

                    taskDone.Invoke(string.Empty);

                    UIIndicator.Display(false);
                });
            }
            else
            {
                taskDone.Invoke(string.Empty);

                UIIndicator.Display(false);
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestDeleteGuild(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildDeleteRequest guildDeleteRequest = new GuildDeleteRequest();

        NetworkManager.Instance.RequestMessage<GuildDeleteRequest>(guildDeleteRequest, delegate () {
            
            GoogleAnalyticsLS.LogEvent("Action", "Guild", "ActionGuildBreakup");
            
            // Local guild state and the stored emblem id are cleared only after the server
            // confirms, so a failed call leaves the cache as it was.
            InitializeMyGuildInformation();
            setMyGuildEmblemDataId(0);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);
        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestLeaveGuild(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildLeaveRequest guildLeaveRequest = new GuildLeaveRequest();

        NetworkManager.Instance.RequestMessage<GuildLeaveRequest>(guildLeaveRequest, delegate()
        {
            GoogleAnalyticsLS.LogEvent("Action", "Guild", "ActionGuildLeave");
            
            // Leaving clears the same local state as deleting the guild.
            InitializeMyGuildInformation();
            setMyGuildEmblemDataId(0);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);
        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestJoinGuild(ulong guildId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildJoinRequest guildJoinRequest = new GuildJoinRequest();
        guildJoinRequest.guildId = guildId;

        NetworkManager.Instance.RequestMessage<GuildJoinRequest>(guildJoinRequest, delegate () {

            GoogleAnalyticsLS.LogEvent("Action", "Guild", "ActionGuildJoin");

            // A local copy of the request is recorded so CanRequestJoinGuild and guild
            // recommendation see it without a refetch; its timestamp is the client's UTC now.
            GuildJoinInfo guildJoinInfo = new GuildJoinInfo();
            guildJoinInfo.uid = UserManager.Instance.UserProperty.uid;
            guildJoinInfo.guildId = guildId;
            guildJoinInfo.requestTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);

            addMyGuildJoinInfo(guildJoinInfo);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);
        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestMyRequestedGuildList(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildJoinDataRequest guildJoinDataRequest = new GuildJoinDataRequest();

        NetworkManager.Instance.RequestMessage<GuildJoinDataRequest, GuildJoinDataResult>(guildJoinDataRequest, delegate (GuildJoinDataResult guildJoinDataResult) {

            if (guildJoinDataResult != null && guildJoinDataResult.joinInfos != null)
            {
                // The server list replaces the local one wholesale, without merging or sorting,
                // and the requested guilds are then fetched into GuildInfoDict.
                m_myGuildJoinInfos = guildJoinDataResult.joinInfos;

                List<ulong> guildIds = new List<ulong>();
                for (int index = 0; index < guildJoinDataResult.joinInfos.Count; index++)
                {
                    guildIds.Add(guildJoinDataResult.joinInfos[index].guildId);
                }
                
                if (guildIds.Count > 0)
                {
                    RequestGuildData(guildIds, delegate (string error) {

                        taskDone.Invoke(string.Empty);

                        UIIndicator.Display(false);
                    });
                }
                else
                {
                    taskDone.Invoke(string.Empty);

                    UIIndicator.Display(false);
                }
            }
            else
            {
                // A null result resets the list to empty, so CanRequestJoinGuild allows requests
                // again.
                m_myGuildJoinInfos = new List<GuildJoinInfo>();

                taskDone.Invoke(string.Empty);

                UIIndicator.Display(false);
            }
        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestMyGuildNoticeData(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildNoticeDataRequest guildNoticeDataRequest = new GuildNoticeDataRequest();

        NetworkManager.Instance.RequestMessage<GuildNoticeDataRequest, GuildNoticeDataResult>(guildNoticeDataRequest, delegate (GuildNoticeDataResult guildNoticeDataResult) {

            List<ulong> playerUidList = new List<ulong>();

            if (guildNoticeDataResult != null && guildNoticeDataResult.noticeInfos != null)
            {
                // Notices are merged by noticeId and kept newest first, then their writers'
                // profiles are loaded.
                addMyGuildNoticeInfos(guildNoticeDataResult.noticeInfos);

                for (int index = 0; index < guildNoticeDataResult.noticeInfos.Count; index++)
                {
                    playerUidList.Add(guildNoticeDataResult.noticeInfos[index].uid);
                }
            }

            if (playerUidList.Count > 0)
            {
                RequestPlayerData(playerUidList, delegate (string error) {

                    taskDone.Invoke(string.Empty);

                    UIIndicator.Display(false);
                });
            }
            else
            {
                taskDone.Invoke(string.Empty);

                UIIndicator.Display(false);
            }

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// uid is stored as the notice's writer uid; the local record carries the server's noticeId, so
    /// a later RequestMyGuildNoticeData finds it by id instead of adding a duplicate.
    /// </summary>
    public void RequestMyGuildNotice(ulong uid, string message, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildNoticeRequest guildNoticeRequest = new GuildNoticeRequest();
        guildNoticeRequest.notice = message;

        NetworkManager.Instance.RequestMessage<GuildNoticeRequest, GuildNoticeResult>(guildNoticeRequest, delegate (GuildNoticeResult guildNoticeResult) {

            GuildNoticeInfo guildNoticeInfo = new GuildNoticeInfo();
            guildNoticeInfo.uid = uid;
            guildNoticeInfo.writer = UserManager.Instance.Nickname;
            guildNoticeInfo.writerType = 1;
            guildNoticeInfo.noticeId = guildNoticeResult.noticeId;
            guildNoticeInfo.notice = message;
            guildNoticeInfo.noticeType = 1;
            guildNoticeInfo.writeTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);

            // Going through the batch add re-sorts the list so it stays ordered newest first.
            addMyGuildNoticeInfos(new List<GuildNoticeInfo>() { guildNoticeInfo });
            
            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestGuildBan(ulong uid, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildBanRequest guildBanRequest = new GuildBanRequest();
        guildBanRequest.uid = uid;

        NetworkManager.Instance.RequestMessage<GuildBanRequest>(guildBanRequest, delegate () {

            GoogleAnalyticsLS.LogEvent("Action", "Guild", "ActionGuildDismiss");

            // The banned member is looked up in the user's own guild list and then removed from it
            // and from the total list.
            GuildMemberInfo guildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == uid);
            removeGuildMemberInfo(guildMemberInfo);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestGuildCancelJoin(ulong guildId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildJoinCancelRequest guildJoinCancelRequest = new GuildJoinCancelRequest();
        guildJoinCancelRequest.guildId = guildId;

        NetworkManager.Instance.RequestMessage<GuildJoinCancelRequest, GuildJoinCancelResult>(guildJoinCancelRequest, delegate (GuildJoinCancelResult guildJoinCancelResult) {

            // The guildId is read back from the request object; dropping the matching pending
            // entry lets CanRequestJoinGuild count one fewer.
            GuildJoinInfo originJoinInfo = m_myGuildJoinInfos.Find(joinInfo => joinInfo.guildId == guildJoinCancelRequest.guildId);
            if (originJoinInfo != null)
            {
                m_myGuildJoinInfos.Remove(originJoinInfo);
            }

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestGuildAppect(ulong uid, bool accept, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildJoinAcceptRequest guildJoinAcceptRequest = new GuildJoinAcceptRequest();
        guildJoinAcceptRequest.uid = uid;
        guildJoinAcceptRequest.accept = accept;

        NetworkManager.Instance.RequestMessage<GuildJoinAcceptRequest>(guildJoinAcceptRequest, delegate () {

            if (accept)
            {
                // An accepted applicant is built locally with memberType 3, the type
                // RequestChangeSubAdmin assigns when sub admin is revoked, and added to the total
                // list by addGuildMember; MyGuildInfo must be set because its guildId is read.
                GuildMemberInfo guildMemberInfo = new GuildMemberInfo();
                guildMemberInfo.guildId = MyGuildInfo.guildId;
                guildMemberInfo.memberType = 3;
                guildMemberInfo.uid = uid;
                guildMemberInfo.joinTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);

                addGuildMember(guildMemberInfo);
            }
            else
            {
                GuildJoinInfo guildJoinInfo = m_myGuildJoinInfos.Find(joinInfo => joinInfo.uid == uid);
                if (guildJoinInfo != null)
                {
                    removeGuildJoinInfoToMyGuild(guildJoinInfo.uid);
                }
            }
            // In both cases the applicant's entry is removed from the requests to the guild, which
            // raises MyGuildJoinInfoListToMyGuildChanged if it was still listed.
            removeGuildJoinInfoToMyGuild(uid);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestChangeAdmin(ulong uid, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildAdminChangeRequest guildAdminChangeRequest = new GuildAdminChangeRequest();
        guildAdminChangeRequest.uid = uid;

        NetworkManager.Instance.RequestMessage<GuildAdminChangeRequest>(guildAdminChangeRequest, delegate () {

            // Locally the new admin gets type 1 and the current user type 3; each changed record
            // is passed to addGuildMember so it replaces the entry with that uid in the total list
            // and the list is re-sorted. MyGuildInfo must not be null.
            MyGuildInfo.admin = uid;

            GuildMemberInfo changeAdminGuildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == uid);
            if (changeAdminGuildMemberInfo != null)
            {
                changeAdminGuildMemberInfo.memberType = 1;
                addGuildMember(changeAdminGuildMemberInfo);
            }

            GuildMemberInfo exAdminGuildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == UserManager.Instance.UserProperty.uid);
            if (exAdminGuildMemberInfo != null)
            {
                exAdminGuildMemberInfo.memberType = 3;
                addGuildMember(exAdminGuildMemberInfo);
            }
            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestChangeSubAdmin(ulong uid, bool isSubAdmin, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildSubAdminChangeRequest guildSubAdminChangeRequest = new GuildSubAdminChangeRequest();
        guildSubAdminChangeRequest.uid = uid;
        guildSubAdminChangeRequest.isSubAdmin = isSubAdmin;

        NetworkManager.Instance.RequestMessage<GuildSubAdminChangeRequest>(guildSubAdminChangeRequest, delegate () {

            // Only the entry in the user's own guild list is changed: type 2 when made sub admin,
            // 3 when revoked; an unknown uid changes nothing locally.
            GuildMemberInfo changeSubAdminGuildMemberInfo = m_myGuildMemberList.Find(memberInfo => memberInfo.uid == uid);
            if (changeSubAdminGuildMemberInfo != null) {
                changeSubAdminGuildMemberInfo.memberType = (uint)(isSubAdmin ? 2 : 3);
            }

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestChangeGuildName(string guildName, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildNameChangeRequest guildNameChangeRequest = new GuildNameChangeRequest();
        guildNameChangeRequest.name = guildName;

        NetworkManager.Instance.RequestMessage<GuildNameChangeRequest>(guildNameChangeRequest, delegate () {

            // The local copy is edited only after the server confirms; MyGuildInfo must not be
            // null here.
            MyGuildInfo.name = guildName;

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestChangeGuildDescription(string description, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildDescChangeRequest guildDescChangeRequest = new GuildDescChangeRequest();
        guildDescChangeRequest.desc = description;

        NetworkManager.Instance.RequestMessage<GuildDescChangeRequest>(guildDescChangeRequest, delegate () {

            // Same rule as the name change: local edit after confirmation, MyGuildInfo required.
            MyGuildInfo.desc = description;

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestChangeEmblem(int emblemId, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildEmblemChangeRequest guildEmblemChangeRequest = new GuildEmblemChangeRequest();
        guildEmblemChangeRequest.emblem = (uint)emblemId;

        NetworkManager.Instance.RequestMessage<GuildEmblemChangeRequest>(guildEmblemChangeRequest, delegate () {

            // The emblem is updated both on MyGuildInfo and in PlayerPrefs, so
            // GetMyGuildEmblemDataId returns the new id straight away.
            MyGuildInfo.emblem = (uint)emblemId;
            setMyGuildEmblemDataId(emblemId);

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    public void RequestGuildAttendance(Action<string, GuildAttendanceResult> taskDone)
    {
        UIIndicator.Display(true);

        GuildAttendanceRequest guildAttendanceRequest = new GuildAttendanceRequest();

        NetworkManager.Instance.RequestMessage<GuildAttendanceRequest, GuildAttendanceResult>(guildAttendanceRequest, delegate (GuildAttendanceResult guildAttendanceResult) {

            // Points are added only for a first attendance (isNew); the full result is passed to
            // taskDone either way.
            if (guildAttendanceResult.isNew)
            {
                AddGuildPoints(LogicDataManager.Instance.GuildValueDataStorage.GuildValueData.gp_attendance);
            }

            taskDone.Invoke(string.Empty, guildAttendanceResult);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString(), null);

            UIIndicator.Display(false);
        });
    }

    public void RequestGuildAttendanceReward(GuildMemberInfo guildMemberInfo, Action<string, GuildAttendanceRewardResult> taskDone)
    {
        UIIndicator.Display(true);

        GuildAttendanceRewardRequest guildAttendanceRewardRequest = new GuildAttendanceRewardRequest();

        NetworkManager.Instance.RequestMessage<GuildAttendanceRewardRequest, GuildAttendanceRewardResult>(guildAttendanceRewardRequest, delegate (GuildAttendanceRewardResult guildAttendanceRewardResult) {

            // The passed member record is stamped with the client's UTC time, then the rewards are
            // applied through UserManager.AddReward.
            guildMemberInfo.attendanceRewardTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);

            UserManager.Instance.AddReward(guildAttendanceRewardResult.resultInfo, false);

            taskDone.Invoke(string.Empty, guildAttendanceRewardResult);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString(), null);

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Set by RequestGuildRaidData and cleared by InitializeMyGuildInformation; null when the
    /// server sends no raid info.
    /// </summary>
    public GuildRaidInfo MyGuildRaidInfo { get; set; }

    public void RequestGuildRaidData(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildRaidDataRequest guildRaidDataRequest = new GuildRaidDataRequest();

        NetworkManager.Instance.RequestMessage<GuildRaidDataRequest, GuildRaidDataResult>(guildRaidDataRequest, delegate (GuildRaidDataResult guildRaidDataResult) {

            if (guildRaidDataResult.raidInfo != null) {
                // A cleared raid has clearWave and lastWaveDamage zeroed before it is stored.
                if (guildRaidDataResult.raidInfo.isClear) {
                    guildRaidDataResult.raidInfo.clearWave = 0;
                    guildRaidDataResult.raidInfo.lastWaveDamage = 0;
                }
            }
            MyGuildRaidInfo = guildRaidDataResult.raidInfo;

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });

    }

    /// <summary>
    /// Same merge rule as RequestRecommendFriendList: known guild ids keep their show counts and
    /// isRequested flags.
    /// </summary>
    public void RequestRecommendGuildList(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        GuildRecommendRequest guildRecommendRequest = new GuildRecommendRequest();

        NetworkManager.Instance.RequestMessage<GuildRecommendRequest, GuildRecommendResult>(guildRecommendRequest, delegate (GuildRecommendResult guildRecommendResult) {

            if (guildRecommendResult.recommendGuilds != null)
            {
                for (int index = 0; index < guildRecommendResult.recommendGuilds.Count; index++)
                {
                    // 현재 목록에서 같은 uid가 있는지 찾아본다.
                    RecommendGuildData originData = m_recommendGuildList.Find(data => data.uid == guildRecommendResult.recommendGuilds[index]);

                    // 현재 목록에 같은 uid가 없을 경우
                    if (originData == null)
                    {
                        // 목록에 추가 처리를 한다.
                        m_recommendGuildList.Add(new RecommendGuildData(guildRecommendResult.recommendGuilds[index]));
                    }
                }
            }

            taskDone.Invoke(string.Empty);

            UIIndicator.Display(false);

        }, delegate (RequestErrorType error) {

            taskDone.Invoke(error.ToString());

            UIIndicator.Display(false);
        });
    }

    /// <summary>
    /// Guild candidates pooled across calls; entries are only added and flagged, never removed.
    /// </summary>
    private List<RecommendGuildData> m_recommendGuildList = new List<RecommendGuildData>();

    /// <summary>
    /// Same rotation as GetRecommendFriends, with up to four guilds, isRequested in place of
    /// isFriend, and guild data loaded through RequestGuildData and read back from GuildInfoDict.
    /// Example: six pooled guilds all shown once and limit 0: the head count 1 exceeds 0, so the
    /// pool is refilled and the call repeats with limit 1.
    /// </summary>
    public void GetRecommendGuilds(Action<List<GuildInfo>> taskDone, int numberOfAllowRecommended = 0)
    {
        UIIndicator.Display(true);

        // As with friends, starting at 0 this allows at most ten refills before an empty list is
        // returned.
        if (numberOfAllowRecommended >= 10)
        {
            // 아무 길드정보가 없는 상태로 전달한다.
            taskDone.Invoke(new List<GuildInfo>());

            UIIndicator.Display(false);
        }
        else
        {
            updateInvalidRecommendGuild();

            // 우선 순위로 정렬한다. : isRequested? -> 개수
            m_recommendGuildList.Sort((data1, data2) => data1.isRequested == data2.isRequested ? data1.numberOfRecommended.CompareTo(data2.numberOfRecommended) : data1.isRequested.CompareTo(data2.isRequested));

            // After the sort, guilds without a pending join request come first, then those shown
            // least often, so index 0 is the best candidate.
            if (m_recommendGuildList.Count == 0 || m_recommendGuildList[0].numberOfRecommended > numberOfAllowRecommended)
            {
                RequestRecommendGuildList(delegate (string error) {

                    GetRecommendGuilds(taskDone, numberOfAllowRecommended + 1);

                    UIIndicator.Display(false);
                });
            }
            else
            {
                // 4개의 길드를 추천한다
                List<RecommendGuildData> recommendGuildList = m_recommendGuildList.GetRange(0, Mathf.Clamp(4, 1, m_recommendGuildList.Count));

                // 중복 추천을 방지하기 위해 추천수를 올리는 작업
                List<ulong> resultRecommendGuildUidList = new List<ulong>();
                // Clamp(4, 1, Count) gives min(4, Count) here; with 2 guilds both are taken, and
                // Recommend() raises their counts so others come first next time.
                for (int index = 0; index < recommendGuildList.Count; index++)
                {
                    resultRecommendGuildUidList.Add(recommendGuildList[index].uid);
                    recommendGuildList[index].Recommend();
                }

                // The fetch error is ignored; a guild not in GuildInfoDict afterwards is left out,
                // so fewer than four may be returned.
                RequestGuildData(resultRecommendGuildUidList, delegate (string error) {

                    // 길드 정보들을 담을 리스트
                    List<GuildInfo> resultGuildInfoList = new List<GuildInfo>();

                    // 길드 정보를 찾는다.
                    for (int index = 0; index < resultRecommendGuildUidList.Count; index++)
                    {
                        GuildInfo guildInfo;
                        if (GuildInfoDict.TryGetValue(resultRecommendGuildUidList[index], out guildInfo))
                        {
                            resultGuildInfoList.Add(guildInfo);
                        }
                    }

                    // 길드 정보리스트를 전달한다.
                    taskDone.Invoke(resultGuildInfoList);

                    UIIndicator.Display(false);
                });
            }
        }
    }

    /// <summary>
    /// Unlike the friend version, nothing is removed: a guild with a pending join request in
    /// m_myGuildJoinInfos is flagged isRequested and sorts after the rest, and the flag is never
    /// cleared.
    /// </summary>
    private void updateInvalidRecommendGuild()
    {
        for (int index = 0; index < m_recommendGuildList.Count; index++)
        {
            if (m_recommendGuildList[index].isRequested == false)
            {
                GuildJoinInfo joinInfo = m_myGuildJoinInfos.Find(info => info.guildId == m_recommendGuildList[index].uid);
                if (joinInfo != null)
                {
                    m_recommendGuildList[index].isRequested = true;
                }
            }
        }
    }
    #endregion
}
