/*
 * Runs one battle session at a time from a singleton. An Enter method records the play type and
 * chapter/stage, then RequestDungeonData sends the matching server entry request. On success, the
 * handler stores the returned DungeonInfo, lowers the local energy counter or adds guild points,
 * and changes to the game scene with initializeDungeon as the callback. After play, the play
 * type's result request is sent; its success handler records clears, turns the reward into a list
 * and credits it, updates progress, and last calls the caller's completion action from a shared
 * field. Entry, continue and result failures show a Cancel/Retry popup that resends from stored
 * state or returns to the login scene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

public class DungeonManager : TMonoSingleton<DungeonManager>
{
    /// <summary>
    /// Completion callback shared by every result request. Each Request*ResultData call overwrites
    /// it, so only one result request should be in flight at a time. The retry path passes the
    /// stored value back in so the same caller is notified.
    /// </summary>
    Action RequestDungeonResultDatataskDone = null;
    Action RequestDungeonClaimTresureBoxRewardTaskDone = null;
    Action RequestDungeonRewardBuyTaskDone = null;
    /// <summary>
    /// Completion callback for the continue request. It is kept so a retry after failure can hand
    /// the same action back to RequestDungeonContinueData.
    /// </summary>
    Action RequestDungeonContinueDatataskDone = null;

    private Action m_endAction = null;
    /// <summary>
    /// Battle object built by MakeNormalDungeon or MakeInfiniteDungeon. initializeDungeon, the
    /// continue request and every result request dereference it, so one of those must run before
    /// the game scene's init callback fires.
    /// </summary>
    private Dungeon m_dungeon = null;
    /// <summary>
    /// Entry data returned by the server for the current battle, or built locally by EnterTutorial.
    /// Each entry success handler replaces it.
    /// </summary>
    private DungeonInfo m_dungeonInfo = null;
    private Dictionary<int, RewardInfo> m_rewardBoxDic = null;
    private List<RewardInfo> m_rewardInfoList = null;
    /// <summary>
    /// Server reward from the latest result that carried one. AddDungeonResultData credits it to
    /// the user, and GetRewardResultInfo exposes it to callers.
    /// </summary>
    RewardResultInfo m_dungeonReward = null;

    /// <summary>
    /// Non-null only while a story dungeon is being replayed automatically. Every Enter method
    /// except EnterNormalDungeon sets it to null, so IsRepeatMode reads false for those modes.
    /// </summary>
    public RepeatStoryDungeonData repeatStoryDungeonData;

    private List<TimeEventInfo> m_timeEventInfoList;

    /// <summary>
    /// Week identifier sent by the week entry request and stored as the index of a week clear
    /// record.
    /// </summary>
    private uint m_weekId = 0;
    //! 결계방어기지 아이디
    private uint m_fieldRaidId = 0;

    // 스토리, 데이 던전에서 사용됨
    private int m_currentChapterNumber = 0;
    /// <summary>
    /// Stage and chapter set by the Enter methods and read back through GetCurrentDungeonID and the
    /// result handlers. ClearDungeon resets both to 0, which makes GetCurrentDungeonID fall back to
    /// the battle's own info.
    /// </summary>
    private int m_currentStageNumber = 0;

    public bool AutoPlay = false;

    public bool IsFever = false;
    public bool IsRespin = false;
    public bool IsTurnSkip = false;
    public bool IsOneMoreSpin = false;
    public PlayType playType = PlayType.kInvalid;
    /// <summary>
    /// Outcome passed to the latest result request. The success handler reads it, and a retry after
    /// failure resends it unchanged.
    /// </summary>
    private bool m_isSuccess = false;
    /// <summary>
    /// VIP flag from the last continue request, kept so the retry path resends it.
    /// </summary>
    private bool m_isVip = false;

    /// <summary>
    /// Set to 3 by initializeDungeon at the start of each battle.
    /// </summary>
    public int RewardCount = 0;

    //! 던전안에서 얻은 스캐터 보너스
    private int m_scatterBonus = 0;
    private int m_rewardGetCount = 0;
    /// <summary>
    /// Any value below 1 is stored as 0: for example, setting -3 or 0 gives 0, and setting 1 gives
    /// 1.
    /// </summary>
    public int ScatterBonus
    {
        get
        {
            return m_scatterBonus;
        }

        set
        {
            if(value < 1)
            {
                m_scatterBonus = 0;
                return;
            }

            m_scatterBonus = value;
        }
    }

    /// <summary>
    /// Negative values are stored as 0, so the count never goes below zero.
    /// </summary>
    public int RewardGetCount
    {
        get
        {
            return m_rewardGetCount;
        }

        set
        {
            if(value < 0)
            {
                m_rewardGetCount = 0;
                return;
            }

            m_rewardGetCount = value;
        }
    }

    // 던전에서 사용할 수 있는 프리 리스핀의 개수
    private int m_freeRespin = 0;
    /// <summary>
    /// The setter clamps negatives to 0 and then pushes the count to the in-game respin item view.
    /// Setting it therefore needs the in-game UI to exist; ClearDungeon does this when it resets
    /// the value to 0.
    /// </summary>
    public int UseableFreeRespin
    {
        get
        {
            return m_freeRespin;
        }

        set
        {
            if(value < 0)
            {
                value = 0;
            }

            m_freeRespin = value;

            UIManager.Instance.GetUI(UIType.kInGame).To<UIInGame>().GetBottomMenuView().GetGameItemView().GetItemRespin().SetCount(m_freeRespin);
        }
    }

    // 던전 퇴장 시 서버로 무료 리스핀 사용 개수 전송
    public int NumberOfFreeRespinUsed { get; set; }

    //! 다이스 슬롯 건곤손감 구슬 개수
    private int m_scatterBonusCount = 0;
    /// <summary>
    /// Kept in the range 0 to 5: setting 7 stores 5, and setting -2 stores 0.
    /// </summary>
    public int ScatterBonusCount
    {
        get
        {
            return m_scatterBonusCount;
        }
        set
        {
            if (value < 0)
            {
                m_scatterBonusCount = 0;
                return;
            }
            m_scatterBonusCount = value;
            if (m_scatterBonusCount > 5)
            {
                m_scatterBonusCount = 5;
            }
        }
    }

    //! 건곤손감 슬롯 배팅 개수
    private int m_scatterBettingCount = 0;
    /// <summary>
    /// Kept in the range 0 to 5 in the same way as ScatterBonusCount: for example, 9 becomes 5.
    /// </summary>
    public int ScatterBettingCount
    {
        get
        {
            return m_scatterBettingCount;
        }
        set
        {
            if(value < 0)
            {
                m_scatterBettingCount = 0;
                return;
            }
            m_scatterBettingCount = value;
            if (m_scatterBettingCount > 5)
            {
                m_scatterBettingCount = 5;
            }
        }
    }

    //! 던전안에서 획득한 경험치 양
    public int earnedExp = 0;

    /// <summary>
    /// Chapter and stage of a story clear recorded for the first time by AddDungeonClearInfos,
    /// except stage 10. It stays set until ResetClearFirstNormalDungeonData clears it.
    /// </summary>
    public Tuple<int, int> ClearFirstNormalDungeon = null;

    /// <summary>
    /// List of clear records, null until DungeonClearInfos is assigned. AddDungeonClearInfos,
    /// CheckAllowJoinStoryDungeon and FindStoryDungeonClearInfo all use it, so it must be assigned
    /// first.
    /// </summary>
    List<DungeonClearInfo> m_dungeonClearInfos = null;

    #region Override function
    /// <summary>
    /// Resets the mode flags and creates the reward list that ClearDungeon later empties. It leaves
    /// the battle info, counters and clear records alone.
    /// </summary>
    public override void Initialize()
    {
        m_dungeon = null;
        AutoPlay = false;
        m_rewardInfoList = new List<RewardInfo>();
        IsFever = false;
        IsRespin = false;
        IsTurnSkip = false;
        IsOneMoreSpin = false;
        playType = PlayType.kInvalid;

    }

    /// <summary>
    /// Disposes any live battle when the singleton is torn down.
    /// </summary>
    public override void Destroy()
    {
        disposeDungeon();
    }
    #endregion

    public DungeonInfo GetDungeonInfo()
    {
        return m_dungeonInfo;
    }

    /// <summary>
    /// Builds and sends the entry request that matches playType, using the stored chapter/stage,
    /// the selected deck and the friend helper. The week request carries no deck or helper. Each
    /// branch names its own success and failure handler. If playType matches none of the six
    /// branches, no request is sent. The failure popups call this method again, so the stored
    /// fields must be unchanged for a retry to resend the same entry.
    /// </summary>
    void RequestDungeonData()
    {
        UIIndicator.Display(true);

        ulong requestFriendUid = UserManager.Instance.UserMonsterCardBag.FriendMonsterCardOwnerUid;

        // The chapter and stage come from GetCurrentDungeonID, which can substitute the live
        // battle's values when either stored number is 0.
        if (TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kNormalDungeon)
        {
            DungeonEnterRequest dungeonEnterRequestObject = new DungeonEnterRequest();

            int chapter = 0;
            int stage = 0;
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeonID(out chapter, out stage);

            dungeonEnterRequestObject.chapter  = (uint)chapter;
            dungeonEnterRequestObject.stage    = (uint)stage;
            dungeonEnterRequestObject.deckId   = (uint)UserMonsterCardBag.m_currentSelectedDeckNumber;
            dungeonEnterRequestObject.helper   = requestFriendUid;

            NetworkManager.Instance.RequestMessage<DungeonEnterRequest, DungeonEnterResult>(dungeonEnterRequestObject, receiveDungeonEnterDataSucceed, receiveDungeonEnterDataFailed);
        }
        else if(TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kBattleInfinite)
        {
            BattleInfiniteEnterRequest battleInfiniteEnterRequest = new BattleInfiniteEnterRequest();
            battleInfiniteEnterRequest.deckId  = (uint)UserMonsterCardBag.m_currentSelectedDeckNumber;
            battleInfiniteEnterRequest.helper  = requestFriendUid;

            NetworkManager.Instance.RequestMessage<BattleInfiniteEnterRequest, BattleInfiniteEnterResult>(battleInfiniteEnterRequest, receiveInfiniteDungeonEnterDataSucceed, receiveInfiniteDungeonEnterDataFaield);
        }
        else if(TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kDayOfWeek)
        {
            BattleDayOfWeekEnterRequest battleDayOfWeekEnterRequest = new BattleDayOfWeekEnterRequest();

            int chapter = 0;
            int stage = 0;
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeonID(out chapter, out stage);

            battleDayOfWeekEnterRequest.chapter = (uint)chapter;
            battleDayOfWeekEnterRequest.stage   = (uint)stage;
            battleDayOfWeekEnterRequest.deckId  = (uint)UserMonsterCardBag.m_currentSelectedDeckNumber;
            battleDayOfWeekEnterRequest.helper  = requestFriendUid;

            NetworkManager.Instance.RequestMessage<BattleDayOfWeekEnterRequest, BattleDayOfWeekEnterResult>(battleDayOfWeekEnterRequest, receiveDayDungeonEnterDataSucceed, receiveDayDungeonEnterDataFailed);
        }
        else if(TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kFieldRaid)
        {
            BattleFieldRaidEnterRequest battleFieldRaidEnterRequest = new BattleFieldRaidEnterRequest();

            int chapter = 0;
            int stage   = 0;
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeonID(out chapter, out stage);

            // The field raid is addressed by the id stored in EnterFieldRaid. The chapter read
            // above is not sent.
            battleFieldRaidEnterRequest.fieldRaidId  = TMonoSingleton<DungeonManager>.Instance.GetCurrentFieldRaidID();
            battleFieldRaidEnterRequest.stage   = (uint)stage;
            battleFieldRaidEnterRequest.deckId  = (uint)UserMonsterCardBag.m_currentSelectedDeckNumber;
            battleFieldRaidEnterRequest.helper  = requestFriendUid;

            NetworkManager.Instance.RequestMessage<BattleFieldRaidEnterRequest, BattleFieldRaidEnterResult>(battleFieldRaidEnterRequest, receiveRaidDungeonEnterDataSucceed, receiveRaidDungeonEnterDataFailed);
        }
        else if(TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kGuildRaid)
        {
            GuildRaidEnterRequest guildRaidEnterRequest = new GuildRaidEnterRequest();

            int chapter = 0;
            int stage = 0;
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeonID(out chapter, out stage);

            guildRaidEnterRequest.chapter = (uint)chapter;
            guildRaidEnterRequest.stage = (uint)stage;
            guildRaidEnterRequest.deckId = (uint)UserMonsterCardBag.m_currentSelectedDeckNumber;
            guildRaidEnterRequest.helper = requestFriendUid;

            NetworkManager.Instance.RequestMessage<GuildRaidEnterRequest, GuildRaidEnterResult>(guildRaidEnterRequest, receiveGuildRaidDungeonEnterDataSucceed, receiveGuildRaidDungeonEnterDataFailed);
        }
        else if(TMonoSingleton<DungeonManager>.Instance.playType == PlayType.kWeek)
        {
            BattleWeekEnterRequest battleWeekEnterRequest = new BattleWeekEnterRequest();
            battleWeekEnterRequest.weekId = m_weekId;
            battleWeekEnterRequest.chapter = (uint)m_currentChapterNumber;
            battleWeekEnterRequest.stage = (uint)m_currentStageNumber;

            NetworkManager.Instance.RequestMessage<BattleWeekEnterRequest, BattleWeekEnterResult>(battleWeekEnterRequest, receiveWeekDungeonEnterDateSucceed, receiveWeekDungeonEnterDataFailed);
        }
    }

    /// <summary>
    /// Lowers the local week energy counter by one, then enters the game scene; initializeDungeon
    /// runs as the scene's init callback.
    /// </summary>
    private void receiveWeekDungeonEnterDateSucceed(BattleWeekEnterResult data)
    {
        UIIndicator.Display(false);

        m_dungeonInfo = data.dungeonInfo;

        UserManager.Instance.UserProperty.battleWeekEnergy--;

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);
    }

    /// <summary>
    /// Retry, which is button index 1 in the two-label array, resends through RequestDungeonData
    /// with the same stored state. Any other button clears playType and returns to the login scene.
    /// </summary>
    private void receiveWeekDungeonEnterDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveWeekDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Logs analytics, stores the entry info, lowers the member's guild raid energy, and adds the
    /// configured guild points before changing scene.
    /// </summary>
    private void receiveGuildRaidDungeonEnterDataSucceed(GuildRaidEnterResult data)
    {
        UIIndicator.Display(false);

        GoogleAnalyticsLS.LogEvent("Action", "Dungeon", "ActionDungeonGuild");

        m_dungeonInfo = data.dungeonInfo;

        TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo.guildRaidEnergy--;
        TMonoSingleton<SocialManager>.Instance.AddGuildPoints(TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.gp_guild_raid);

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);
    }

    /// <summary>
    /// Retry resends through RequestDungeonData. Cancel resets playType and goes to the login
    /// scene.
    /// </summary>
    private void receiveGuildRaidDungeonEnterDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveDayDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Lowers the local day-of-week energy counter by one after storing the entry info, then
    /// changes to the game scene.
    /// </summary>
    private void receiveDayDungeonEnterDataSucceed(BattleDayOfWeekEnterResult data)
    {
        UIIndicator.Display(false);

        GoogleAnalyticsLS.LogEvent("Action", "Dungeon", "ActionDungeonWeekday");

        m_dungeonInfo = data.dungeonInfo;

        UserManager.Instance.UserProperty.dayOfWeekEnergy--;

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);
    }

    /// <summary>
    /// Uses the same retry/cancel handling as the other entry failures.
    /// </summary>
    private void receiveDayDungeonEnterDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveDayDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Lowers the infinite-battle energy counter and logs analytics. The scene change is requested
    /// before m_dungeonInfo is assigned, and guild points are added last.
    /// </summary>
    private void receiveInfiniteDungeonEnterDataSucceed(BattleInfiniteEnterResult data)
    {
        UserManager.Instance.BattleInfiniteEnergy--;
        UIIndicator.Display(false);

        GoogleAnalyticsLS.LogEvent("Action", "Dungeon", "ActionDungeonInfinite");

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);

        m_dungeonInfo = data.dungeonInfo;

        TMonoSingleton<SocialManager>.Instance.AddGuildPoints(TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.gp_infinity_dungeon);
    }

    /// <summary>
    /// Retry resends the infinite entry through RequestDungeonData, because playType is still
    /// kBattleInfinite.
    /// </summary>
    private void receiveInfiniteDungeonEnterDataFaield(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Story entry success. It changes scene, stores the entry info, and adds the configured
    /// story-battle guild points. No energy counter is changed here.
    /// </summary>
    private void receiveDungeonEnterDataSucceed(DungeonEnterResult data)
    {
        UIIndicator.Display(false);

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);

        m_dungeonInfo = data.dungeonInfo;

        TMonoSingleton<SocialManager>.Instance.AddGuildPoints(TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.gp_story_battle);
    }

    /// <summary>
    /// Retry resends the story entry with the chapter/stage recorded by EnterNormalDungeon.
    /// </summary>
    private void receiveDungeonEnterDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Field raid entry success. It logs analytics, changes scene, stores the entry info and adds
    /// field raid guild points.
    /// </summary>
    private void receiveRaidDungeonEnterDataSucceed(BattleFieldRaidEnterResult data)
    {
        UIIndicator.Display(false);

        GoogleAnalyticsLS.LogEvent("Action", "Dungeon", "ActionDungeonInvasion");

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation, initializeDungeon);

        m_dungeonInfo = data.dungeonInfo;

        TMonoSingleton<SocialManager>.Instance.AddGuildPoints(TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.gp_field_raid);
    }

    /// <summary>
    /// Retry resends the field raid entry with the stored field raid id and stage.
    /// </summary>
    private void receiveRaidDungeonEnterDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonData();
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.playType = PlayType.kInvalid;
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("receiveDungeonEnterDataFailed...\n({0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    // A battle that is dropped is disposed here, on the main thread: left to its players' finalizers, its disposal would
    // run on the GC's thread, where the engine may not be called.
    private void disposeDungeon()
    {
        // The field keeps the disposed object. The Make methods overwrite it right after this
        // call, and ClearDungeon sets it to null itself.
        if (null != m_dungeon)
        {
            m_dungeon.Dispose();
        }
    }

    /// <summary>
    /// Replaces any previous battle with a fresh story battle from the factory.
    /// </summary>
    public void MakeNormalDungeon()
    {
        disposeDungeon();
        m_dungeon = DungeonFactory.CreateNormalDungeon();
    }

    /// <summary>
    /// Replaces any previous battle with a fresh infinite battle.
    /// </summary>
    public void MakeInfiniteDungeon()
    {
        disposeDungeon();
        m_dungeon = DungeonFactory.CreateInfiniteDungeon();
    }

    /// <summary>
    /// Stores the week, chapter and stage before RequestDungeonData, because that method reads them
    /// rather than taking them as arguments.
    /// </summary>
    public void EnterWeekDungeon(uint weekId, uint chapter, uint stage)
    {
        playType = PlayType.kWeek;
        m_weekId = weekId;
        m_currentChapterNumber = (int)chapter;
        m_currentStageNumber = (int)stage;


        repeatStoryDungeonData = null;

        RequestDungeonData();
    }

    /// <summary>
    /// Records the day dungeon's chapter and stage, drops any repeat data, and sends the entry
    /// request.
    /// </summary>
    public void EnterDayDungeon(int chapter, int stage)
    {
        playType = PlayType.kDayOfWeek;
        m_currentChapterNumber = chapter;
        m_currentStageNumber = stage;

        repeatStoryDungeonData = null;

        RequestDungeonData();
    }

    /// <summary>
    /// The caller's dataId is kept as the chapter number, while the field raid id is kept
    /// separately for the request and for later clear records.
    /// </summary>
    public void EnterFieldRaid(uint fieldRaidId, int dataId, int stage)
    {
        playType = PlayType.kFieldRaid;
        m_fieldRaidId = fieldRaidId;
        m_currentChapterNumber = dataId;
        m_currentStageNumber = stage;

        repeatStoryDungeonData = null;

        RequestDungeonData();
    }

    /// <summary>
    /// The infinite entry needs no chapter or stage, only the play type.
    /// </summary>
    public void EnterInifiniteDungeon()
    {
        playType = PlayType.kBattleInfinite;

        repeatStoryDungeonData = null;

        RequestDungeonData();
    }

    /// <summary>
    /// Stores chapter and stage before switching playType to guild raid and sending the request.
    /// </summary>
    public void EnterGuildRaidDungeon(int chapter, int stage)
    {
        m_currentChapterNumber = chapter;
        m_currentStageNumber = stage;

        playType = PlayType.kGuildRaid;

        repeatStoryDungeonData = null;

        RequestDungeonData();
    }

    /// <summary>
    /// Passing repeat data starts or continues an automatic replay. Each entry raises its
    /// RepeatCount by one and turns on auto play in both this manager and the static bottom menu
    /// flag. Passing null turns replay off.
    /// </summary>
    public void EnterNormalDungeon(int chapter, int stage, RepeatStoryDungeonData repeatStoryDungeonData = null)
    {
        playType = PlayType.kNormalDungeon;
        m_currentChapterNumber = chapter;
        m_currentStageNumber = stage;

        this.repeatStoryDungeonData = repeatStoryDungeonData;

        if(this.repeatStoryDungeonData != null)
        {
            this.repeatStoryDungeonData.RepeatCount++;
            AutoPlay = true;
            BottomMenuView.autoPlay = true;
        }

        RequestDungeonData();
    }

    /// <summary>
    /// Builds the tutorial battle locally at chapter 1001, stage 1, with no server request and
    /// without changing playType. After initializeDungeon, the scene callback resets the fast and
    /// auto controls and then starts the tutorial, in that order.
    /// </summary>
    public void EnterTutorial()
    {
        m_currentChapterNumber = 1001;
        m_currentStageNumber = 1;
        // No server entry gives the tutorial battle's waves: they are its stage's own, in the data.
        m_dungeonInfo = new DungeonInfo();
        m_dungeonInfo.chapter = (uint)m_currentChapterNumber;
        m_dungeonInfo.stage = (uint)m_currentStageNumber;
        // Throws if chapter 1001 or its stage 1 is missing from the story data.
        m_dungeonInfo.waves = TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict[m_currentChapterNumber].stageList[m_currentStageNumber].waves;

        SceneManager.Instance.ChangeScene(SceneType.kGame, playGameSceneUIStartAnimation,
            
            delegate
            {
                initializeDungeon();
                ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).GetBottomMenuView().ResetFast();
                ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).GetBottomMenuView().ResetAuto();
                TutorialManager.Instance.StartTutorial(TutorialType.kTutorial);
            });
    }

    /// <summary>
    /// Start callback passed to ChangeScene; it plays the in-game UI's opening animation.
    /// </summary>
    private void playGameSceneUIStartAnimation()
    {
        ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).PlayUIStartAnimation();
    }

    /// <summary>
    /// Scene init callback for every entry. It resets RewardCount, moves the battle to its intro
    /// state, prepares the character, bottom menu and card views, and then starts the update loop.
    /// m_dungeon must already exist.
    /// </summary>
    private void initializeDungeon()
    {
        RewardCount = 3;

        m_dungeon.ChangeState(DungeonState.kIntro, false);

        UIInGame uiInGame = (UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame;
        uiInGame.GetCreatureInfoView().DisplayCharacters();
        uiInGame.GetBottomMenuView().Initialize();
        uiInGame.GetMonsterCardView().Init();

        UpdateManager.Instance.Start();
    }

    /// <summary>
    /// Prefers the stored numbers. The live battle's chapter and stage are used only when a battle
    /// exists and either stored number is 0. For example, stored (0, 0) with a battle at chapter 3,
    /// stage 5 gives (3, 5), while stored (2, 4) gives (2, 4) whatever the battle holds. With no
    /// battle, the stored numbers are returned as they are.
    /// </summary>
    public void GetCurrentDungeonID(out int chapter, out int stage)
    {
        if( (m_dungeon != null) && (m_currentChapterNumber == 0 || m_currentStageNumber == 0))
        {
            chapter = (int)m_dungeon.GetDungeonInfo().chapter;
            stage = (int)m_dungeon.GetDungeonInfo().stage;
        }
        else
        {
            chapter = m_currentChapterNumber;
            stage = m_currentStageNumber;
        }
    }

    public uint GetCurrentFieldRaidID()
    {
        return m_fieldRaidId;
    }

    public Dungeon GetCurrentDungeon()
    {
        return m_dungeon;
    }

    /// <summary>
    /// Ends the session. It disposes and drops the battle, resets playType and the per-battle
    /// counters through their setters, and zeroes chapter/stage. It then empties the reward list,
    /// tears down sorting and result-line rendering, resets the bottom menu and hides the result
    /// UI. Last, it clears card buffs, removes the borrowed friend card and unmutes the BGM.
    /// AutoPlay, the fever/respin/skip flags and the stored reward are kept.
    /// </summary>
    public void ClearDungeon()
    {
        if (null != m_dungeon)
        {
            m_dungeon.Dispose();
        }

        m_dungeon = null;

        playType = PlayType.kInvalid;
        IsOneMoreSpin = false;
        ScatterBonusCount = 0;
        ScatterBettingCount = 0;
        RewardGetCount = 0;
        // This setter also writes the count to the in-game UI, so that UI must still be present
        // here.
        UseableFreeRespin = 0;
        NumberOfFreeRespinUsed = 0;

        m_currentChapterNumber = 0;
        m_currentStageNumber = 0;

        // Needs the list created by Initialize; if the list were null this call would throw.
        m_rewardInfoList.Clear();

        SpriteSortingManager.Instance.Destroy();
        LayerSortingManager.Instance.Destroy();
        RendererManager.Instance.DestoryResultLine();

        ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).GetBottomMenuView().ResetFast();
        ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).GetBottomMenuView().ResetAuto();
        ((UIManager.Instance.GetUI(UIType.kResult)).To<UIResult>()).gameObject.SetActive(false);

        foreach (ClientMonsterCard card in UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards())
        {
            card.ClearBuff();
        }
        UserManager.Instance.UserMonsterCardBag.RemoveCurrentFriendMonsterCard();

        if (SoundManager.Instance.BGMMute == true)
        {
            SoundManager.Instance.BGMMute = false;
        }
    }

    /// <summary>
    /// Resets the fast control, plays the clear camera event for 2 seconds, and opens the result
    /// UI.
    /// </summary>
    public void ResultUIOpen()
    {
        ((UIManager.Instance.GetUI(UIType.kInGame)) as UIInGame).GetBottomMenuView().ResetFast();

        RendererManager.Instance.PlayEventCamera("Camera_ClearStart", 2.0f);

        UIManager.Instance.Open(UIType.kResult);
    }

    // 던전 계속하기 기능  2016-04-14 업데이트

    public void RequestDungeonContinueData(bool _isVip, Action taskDone)
    {
        // Sends a continue request for the live battle's instance id. The callback and VIP flag
        // are stored first so the failure handler can retry with the same values. m_dungeon must
        // be non-null.
        UIIndicator.Display(true);

        RequestDungeonContinueDatataskDone = taskDone;
        m_isVip = _isVip;

        DungeonContinueRequest requestObject = new DungeonContinueRequest();
        requestObject.isVip = _isVip;
        requestObject.instanceId = m_dungeon.GetDungeonInfo().instanceId;

        // A continue failure goes to the continue failure handler, so retrying from there resends
        // the continue request.
        NetworkManager.Instance.RequestMessage<DungeonContinueRequest, DungeonContinueResult>(requestObject, receiveDungeonContinueDataSucceed, receiveDungeonContinueDataFailed);
    }

    private void receiveDungeonContinueDataSucceed(DungeonContinueResult data)
    {
        UIIndicator.Display(false);

        // Invokes the stored continue callback after hiding the indicator.
        RequestDungeonContinueDatataskDone();
    }

    private void receiveDungeonContinueDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                // Retry resends the continue with the last VIP flag and the same
                // completion callback.
                RequestDungeonContinueData(m_isVip, RequestDungeonContinueDatataskDone);
            }
            else
            {
                // Cancel tears down the battle, renderer and effects before returning to the login
                // scene.
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    // 던전 결과 요청
    public void RequestDungeonResultData(bool isSuccess, Action taskDone)
    {
        // Sends the story result. The outcome is kept in m_isSuccess for the handler and for a
        // retry. The free respins used in this battle go with it, and treasureBoxKey is always 3.
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        DungeonClearRequest requestObject = new DungeonClearRequest();
        requestObject.instanceId = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        requestObject.isSuccess = isSuccess;
        m_isSuccess = isSuccess;
        requestObject.treasureBoxKey = 3;
        requestObject.freeRespin = (uint)NumberOfFreeRespinUsed;

        NetworkManager.Instance.RequestMessage<DungeonClearRequest, DungeonClearResult>(requestObject, receiveDungeonResultDataSucceed, receiveDungeonResultDataFailed);

    }

    private void receiveDungeonResultDataSucceed(DungeonClearResult data)
    {
        UIIndicator.Display(false);

        // Reads stage data with the stored chapter/stage, so those must be valid story keys. A
        // missing key throws before the completion callback runs.
        StageData stageData = TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict[m_currentChapterNumber].stageList[m_currentStageNumber];

        earnedExp = 0;
        earnedExp = data.earnedExp;

        string eventName;
        if (m_isSuccess == true)
        {
            // Chooses the analytics event from outcome and mode: a clear with AutoPlay on logs
            // "ClearAuto", and a loss in manual play logs "FailureManual".
            eventName = AutoPlay ? "ClearAuto" : "ClearManual";
        }
        else
        {
            eventName = AutoPlay ? "FailureAuto" : "FailureManual";
        }

        GoogleAnalyticsLS.StageLogEvent(eventName, stageData.stage_name, UserManager.Instance.Level, UserManager.Instance.UserMonsterCardBag.GetCurrentDeckMonsterCardLevelAverage(), UserManager.Instance.UserMonsterCardBag.GetCurrentDeckMonsterCardHighestGrade());

        if (m_isSuccess == true)
        {
            // A story clear is added only the first time. A replay of a recorded stage does not
            // raise its clearCount here, unlike the other modes, which go straight to
            // AddDungeonClearInfos.
            DungeonClearInfo dungeonClearInfo = FindStoryDungeonClearInfo(m_currentChapterNumber, m_currentStageNumber);

            if (dungeonClearInfo == null)
            {
                DungeonClearInfo clearInfo = new DungeonClearInfo();
                clearInfo.clearCount = 1;
                clearInfo.chapter = (uint)m_currentChapterNumber;
                clearInfo.stage = (uint)m_currentStageNumber;
                clearInfo.playType = (uint)PlayType.kNormalDungeon;
                AddDungeonClearInfos(clearInfo);
            }

            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        // The list is emptied before the rebuild. If the result has no reward, it stays empty
        // while m_dungeonReward keeps its earlier value.
        m_rewardInfoList.Clear();

        if (data.rewardResult != null)
        {
            m_dungeonReward = data.rewardResult;
            makeRewardInfoFromRewardResult(data.rewardResult);
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        // Repeat checks run after the reward is recorded. Each check can stop the replay and show
        // popups before the completion callback.
        if (repeatStoryDungeonData != null)
        {
            repeatStoryDungeonData.AddRewardData(data.rewardResult);
            checkStoryDungeonRepeatConditions(m_isSuccess);
        }

        if (data.appliedEventInfos != null)
        {
            // Keeps the time events the server applied to this result; they are null when the
            // server sent none.
            m_timeEventInfoList = data.appliedEventInfos;
        }
        else
        {
            m_timeEventInfoList = null;
        }

        // The completion callback runs last, after every piece of state above has been updated.
        RequestDungeonResultDatataskDone();
    }

    public List<TimeEventInfo> GetCurrentDungeonTimeEvent()
    {
        return m_timeEventInfoList;
    }

    /// <summary>
    /// Checks whether an automatic replay should stop. First it compares stamina with the stage's
    /// energy cost. Then it predicts which deck cards would reach max level from the stage's
    /// character_exp, and last it checks inventory room. The checks do not short-circuit, so more
    /// than one can stop the run and show its popups.
    /// </summary>
    private void checkStoryDungeonRepeatConditions(bool isSucceed)
    {
        StageData stageData = TMonoSingleton<LogicDataManager>.Instance.BattleStoryDataStorage.BattleStoryDataDict[m_currentChapterNumber].stageList[m_currentStageNumber];

        CheckRepeatStoryDungeonEnergyCondition(UserManager.Instance.Stamina >= stageData.energy ? true : false);

        List<ClientMonsterCard> deckCards = UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards();

        int willMaxLevelMonsterCount = 0;
        int maxLevelMonsterCount = 0;
        for(int i = 0; i < deckCards.Count; i++)
        {
            if(deckCards[i].IsMaxLevel() == true)
            {
                maxLevelMonsterCount += 1;
            }
            else
            {
                var maxLevel = deckCards[i].GradeData.max_level;
                var level = deckCards[i].Level;
                var exp = deckCards[i].Exp;
                var anticipatedExp = stageData.character_exp;

                // Walks up from the card's level, spending the predicted experience one level at a
                // time. Example with max 10, level 8, current exp 20, and 100 needed per level:
                // 200 exp pays 80 to reach 9, then 100 to reach 10, and arrives at j == 10 with 20
                // left, so the card counts as will-max. With 150 exp it stops at 9.
                for(int j = level; j <= maxLevel; j++)
                {
                    // Experience that runs out exactly on a level-up leaves anticipatedExp at 0,
                    // so this break fires before the max-level test. That card is not counted.
                    if(anticipatedExp <= 0)
                    {
                        break;
                    }

                    if(j == maxLevel)
                    {
                        willMaxLevelMonsterCount += 1;
                        break;
                    }

                    MonsterCardStatusData statusData = TMonoSingleton<LogicDataManager>.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[j];
                    // Exp needed for the next level: the status table's value at this level for
                    // the card's exp table, minus the exp already held. Only the first level
                    // subtracts held exp, because exp is zeroed after each level-up.
                    var neededExpForLevelUp = (int)statusData.value[deckCards[i].GradeData.exp_table] - exp;

                    if(neededExpForLevelUp <= anticipatedExp)
                    {
                        anticipatedExp -= neededExpForLevelUp;
                        exp = 0;
                    }
                    else
                    {
                        anticipatedExp = 0;
                    }
                }
            }
        }

        checkRepeatStoryDungeonMaxLevelCondition(deckCards.Count, maxLevelMonsterCount, willMaxLevelMonsterCount);
        checkRepeatStoryDungeonMonsterCardInventorySlot();
        checkRepeatStoryDungeonEquipmentInventorySlot();
    }

    /// <summary>
    /// Retry resends the story result with the stored outcome and the same completion callback.
    /// Cancel tears everything down and goes to login.
    /// </summary>
    private void receiveDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDungeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Sends the day dungeon result with the battle's current slot turn index as the clear turn and
    /// the free respins used.
    /// </summary>
    public void RequestDayDungeonResultData(bool isSuccess, Action taskDone)
    {
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        BattleDayOfWeekClearRequest battleDayOfWeekClearRequest = new BattleDayOfWeekClearRequest();
        battleDayOfWeekClearRequest.instanceId = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        battleDayOfWeekClearRequest.clearTurn  = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CurrentSlotTurnIndex;
        battleDayOfWeekClearRequest.isSuccess = isSuccess;
        battleDayOfWeekClearRequest.freeRespin = (uint)NumberOfFreeRespinUsed;
        m_isSuccess = isSuccess;

        NetworkManager.Instance.RequestMessage<BattleDayOfWeekClearRequest, BattleDayOfWeekClearResult>(battleDayOfWeekClearRequest, receiveDayDungeonResultDataSucceed, receiveDayDungeonResultDataFailed);
    }

    /// <summary>
    /// Builds and credits the reward first, then records the clear. A repeat clear of the same
    /// chapter/stage raises that entry's clearCount.
    /// </summary>
    private void receiveDayDungeonResultDataSucceed(BattleDayOfWeekClearResult data)
    {
        UIIndicator.Display(false);

        m_rewardInfoList.Clear();

        if (data.rewardResult != null)
        {
            m_dungeonReward = data.rewardResult;
            makeRewardInfoFromRewardResult(data.rewardResult);
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        if (m_isSuccess == true)
        {
            DungeonClearInfo clearInfo = new DungeonClearInfo();
            clearInfo.clearCount = 1;
            clearInfo.chapter = (uint)m_currentChapterNumber;
            clearInfo.stage = (uint)m_currentStageNumber;
            clearInfo.playType = (uint)PlayType.kDayOfWeek;
            AddDungeonClearInfos(clearInfo);

            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        RequestDungeonResultDatataskDone();
    }

    /// <summary>
    /// Retry resends the day result with the stored outcome and callback.
    /// </summary>
    private void receiveDayDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestDayDungeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Sends the infinite battle result with the clear turn, the outcome and the free respins used.
    /// </summary>
    public void RequestInifiteDungeonResultData(bool isSuccess, Action taskDone)
    {
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        BattleInfiniteClearRequest battleInfiniteClearRequest = new BattleInfiniteClearRequest();
        battleInfiniteClearRequest.instanceId = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        battleInfiniteClearRequest.clearTurn  = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CurrentSlotTurnIndex;
        battleInfiniteClearRequest.isSuccess  = isSuccess;
        battleInfiniteClearRequest.freeRespin = (uint)NumberOfFreeRespinUsed;
        m_isSuccess                           = isSuccess;

        NetworkManager.Instance.RequestMessage<BattleInfiniteClearRequest, BattleInfiniteClearResult>(battleInfiniteClearRequest, receiveInfiniteDungeonResultDataSucceed, receiveInfiniteDungeonResultDataFailed);
    }

    private void receiveInfiniteDungeonResultDataSucceed(BattleInfiniteClearResult data)
    {
        UIIndicator.Display(false);

        // The next level is one above the last cleared: with lastClearLevel 4, a win stores 5. The
        // battle's turn index becomes lastClearTurn and is also added to the running total of
        // turns.
        int nextLevel = (int)UserManager.Instance.BattleInfiniteInfo.lastClearLevel + 1;
        if (m_isSuccess == true)
        {
            UserManager.Instance.BattleInfiniteInfo.lastClearLevel  = (uint)nextLevel;
            UserManager.Instance.BattleInfiniteInfo.lastClearTurn   = (uint)GetCurrentDungeon().CurrentSlotTurnIndex;
            UserManager.Instance.BattleInfiniteInfo.cumulativeUseTurn+= (uint)GetCurrentDungeon().CurrentSlotTurnIndex;

            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        // The ranking is updated whether or not the run was won.
        RankingManager.Instance.BattleInfiniteMyRanking = data.ranking;

        // The reward list is not emptied here. When no reward comes back, it keeps whatever the
        // previous result left in it.
        if (data.rewardResult != null)
        {
            m_dungeonReward = data.rewardResult;
            makeRewardInfoFromRewardResult(data.rewardResult);
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        RequestDungeonResultDatataskDone();
    }

    /// <summary>
    /// Retry resends the infinite result; cancel returns to login after teardown.
    /// </summary>
    private void receiveInfiniteDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestInifiteDungeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    //! 필드 레이드(결계방어) 게임 결과 정보 요청
    public void RequestRaidDungeonResultData(bool isSuccess, Action taskDone)
    {
        // Sends the field raid result. Besides turn and outcome, it carries the battle's summed
        // magnification value, its total damage and the free respins used.
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        BattleFieldRaidClearRequest battleFieldRaidClearRequest = new BattleFieldRaidClearRequest();
        battleFieldRaidClearRequest.instanceId = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        battleFieldRaidClearRequest.clearTurn  = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CurrentSlotTurnIndex;
        battleFieldRaidClearRequest.isSuccess  = isSuccess;
        battleFieldRaidClearRequest.magSum     = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().MagSum;
        battleFieldRaidClearRequest.damage     = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().AllDamage;
        battleFieldRaidClearRequest.freeRespin = (uint)NumberOfFreeRespinUsed;
        m_isSuccess                            = isSuccess;

        NetworkManager.Instance.RequestMessage<BattleFieldRaidClearRequest, BattleFieldRaidClearResult>(battleFieldRaidClearRequest, receiveRaidDungeonResultDataSucceed, receiveRaidDungeonResultDataFailed);
    }

    private void receiveRaidDungeonResultDataSucceed(BattleFieldRaidClearResult data)
    {
        UIIndicator.Display(false);

        if (m_isSuccess == true)
        {
            DungeonClearInfo clearInfo = new DungeonClearInfo();
            clearInfo.clearCount = 1;
            // The clear record uses the field raid id as its chapter, not the dataId that
            // EnterFieldRaid stored as the chapter number.
            clearInfo.chapter = m_fieldRaidId;
            clearInfo.stage = (uint)m_currentStageNumber;
            clearInfo.playType = (uint)PlayType.kFieldRaid;
            AddDungeonClearInfos(clearInfo);

            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        if (data.rewardResult != null)
        {
            m_dungeonReward = data.rewardResult;
            makeRewardInfoFromRewardResult(data.rewardResult);
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        RequestDungeonResultDatataskDone();
    }

    /// <summary>
    /// Retry resends the field raid result with the stored outcome and callback.
    /// </summary>
    private void receiveRaidDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestRaidDungeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Sends the guild raid result as the reached wave, total damage and last-wave damage. The
    /// outcome is not part of the request and is only kept locally for the handler.
    /// </summary>
    public void RequestGuildRaidDungeonResultData(bool isSuccess, Action taskDone)
    {
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        GuildRaidClearRequest guildRaidClearRequest = new GuildRaidClearRequest();
        guildRaidClearRequest.instanceId   = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        guildRaidClearRequest.clearWave    = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().Wave;
        guildRaidClearRequest.allDamage    = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().AllDamage;
        guildRaidClearRequest.lastWaveDamage = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().LastWaveDamage;
        m_isSuccess = isSuccess;

        NetworkManager.Instance.RequestMessage<GuildRaidClearRequest, GuildRaidClearResult>(guildRaidClearRequest, receiveGuildRaidDungeonResultDataSucceed, receiveGuildRaidDungeonResultDataFailed);
    }

    private void receiveGuildRaidDungeonResultDataSucceed(GuildRaidClearResult data)
    {
        UIIndicator.Display(false);

        m_dungeonReward = null;

        // Guild points use integer division of total damage by the configured per-point damage:
        // 2500 damage with a divisor of 1000 adds 2.
        TMonoSingleton<SocialManager>.Instance.AddGuildPoints((int)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().AllDamage / (int)TMonoSingleton<LogicDataManager>.Instance.GuildValueDataStorage.GuildValueData.gp_guild_raid_deal);

        if(data.guildPoint != 0)
        {
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        if(m_isSuccess == true)
        {
            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        // Progress is moved forward or saved before the completion callback runs.
        updateMyGuildRaidInfo(m_isSuccess);

        RequestDungeonResultDatataskDone();
    }

    /// <summary>
    /// Retry resends the guild raid result from the live battle's current values.
    /// </summary>
    private void receiveGuildRaidDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestGuildRaidDungeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    /// <summary>
    /// Sends the week result. The clear turn is filled from the battle's wave count rather than its
    /// slot turn index.
    /// </summary>
    public void RequestWeekDucgeonResultData(bool isSuccess, Action taskDone)
    {
        UIIndicator.Display(true);

        RequestDungeonResultDatataskDone = taskDone;

        BattleWeekClearRequest battleWeekClearRequest = new BattleWeekClearRequest();
        battleWeekClearRequest.instanceId = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetDungeonInfo().instanceId;
        battleWeekClearRequest.clearTurn = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().Wave;
        battleWeekClearRequest.isSuccess = isSuccess;
        battleWeekClearRequest.freeRespin = (uint)NumberOfFreeRespinUsed;
        m_isSuccess = isSuccess;

        NetworkManager.Instance.RequestMessage<BattleWeekClearRequest, BattleWeekClearResult>(battleWeekClearRequest, receiveWeekDungeonResultDataSucceed, receiveWeekDungeonResultDataFailed);
    }

    /// <summary>
    /// A week clear record also stores the week id as its index, and its chapter/stage come from
    /// EnterWeekDungeon.
    /// </summary>
    private void receiveWeekDungeonResultDataSucceed(BattleWeekClearResult data)
    {
        UIIndicator.Display(false);

        if(m_isSuccess == true)
        {
            DungeonClearInfo clearInfo = new DungeonClearInfo();
            clearInfo.clearCount = 1;
            clearInfo.index = m_weekId;
            clearInfo.chapter = (uint)m_currentChapterNumber;
            clearInfo.stage = (uint)m_currentStageNumber;
            clearInfo.playType = (uint)PlayType.kWeek;
            AddDungeonClearInfos(clearInfo);

            TutorialManager.Instance.CheckDungeonCompleteTutorial();
        }

        if(data.rewardResult != null)
        {
            m_dungeonReward = data.rewardResult;
            makeRewardInfoFromRewardResult(data.rewardResult);
            TMonoSingleton<DungeonManager>.Instance.AddDungeonResultData();
        }

        RequestDungeonResultDatataskDone();
    }

    /// <summary>
    /// Retry resends the week result with the stored outcome and callback.
    /// </summary>
    private void receiveWeekDungeonResultDataFailed(RequestErrorType error)
    {
        UIIndicator.Display(false);

        PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

        popupViewDelegate.ButtonClicked += delegate (int index)
        {
            if (index == 1)
            {
                RequestWeekDucgeonResultData(m_isSuccess, RequestDungeonResultDatataskDone);
            }
            else
            {
                TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
                TMonoSingleton<RendererManager>.Instance.Clear();
                TMonoSingleton<EffectManager>.Instance.Clear();
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
            }
        };

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("전송 실패...\n(타입: {0})", error.ToString()), true, popupViewDelegate, new string[] { "Cancel", "Retry" });
    }

    private void Update()
    {
        // Pressing the "a" key asks Unity to unload assets that nothing references.
        if (UnityEngine.Input.GetKeyDown("a"))
        {
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// On a win, moves the guild raid progress to the next stage. If there is no next stage, it
    /// moves to stage 1 of the next chapter, and with no next chapter it marks the raid cleared.
    /// For example, chapter 2 stage 5 with no stage 6 and an existing chapter 3 becomes chapter 3,
    /// stage 1. The wave and damage progress is reset after a win. On a loss, the battle's wave and
    /// last-wave damage are saved instead.
    /// </summary>
    private void updateMyGuildRaidInfo(bool succeed)
    {
        if(succeed)
        {
            int stage = (int)TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.stage;
            int chapter = (int)TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.chapter;

            Dictionary<int, BattleGuildRaidData> battelGuildRaidDataDict = TMonoSingleton<LogicDataManager>.Instance.BattleGuildRaidDataStorage.BattleGuildRaidDataDict;
            // Reads the progress from the guild raid info, not from the stored chapter/stage, so
            // that chapter must exist in the data or the indexer throws.
            if(battelGuildRaidDataDict[chapter].stageList.ContainsKey(stage + 1))
            {
                TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.stage++;
            }
            else if(battelGuildRaidDataDict.ContainsKey(chapter + 1))
            {
                TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.chapter++;
                TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.stage = 1;
            }
            else
            {
                TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.isClear = true;
            }

            TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.clearWave = 0;
            TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.lastWaveDamage = 0;
        }
        else
        {
            TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.clearWave      = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().Wave;
            TMonoSingleton<SocialManager>.Instance.MyGuildRaidInfo.lastWaveDamage = (uint)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().LastWaveDamage;
        }
    }

    /// <summary>
    /// Credits the stored reward to the user; nothing happens when no reward is stored.
    /// </summary>
    public void AddDungeonResultData()
    {
        if( m_dungeonReward != null )
        {
            UserManager.Instance.AddReward(m_dungeonReward);
        }
    }

    // RewardResultInfo에 있는 정보를 RewardInfo 리스트 형태로 변환
    private void makeRewardInfoFromRewardResult(RewardResultInfo resultInfo)
    {
        // Turns the grouped server reward into one entry per reward type, in the order given by
        // GetRewardTypes. Each list keeps its own cursor, and items and consumables share one
        // cursor. So types [Gold, Item, Consumable, Equipment] give gold, itemList[0], itemList[1]
        // and equipmentList[0]. Types with no case keep their default amount and id. The result
        // replaces the stored list instead of being added to it.
        List<RewardInfo> infoList = new List<RewardInfo>();

        int itemIndex = 0;
        int equipmentIndex = 0;
        int monsterCardIndex = 0;

        foreach(RewardType rewardType in resultInfo.GetRewardTypes())
        {
            RewardInfo rewardInfo = new RewardInfo();

            switch (rewardType)
            {
                case RewardType.kGold:
                    rewardInfo.amount = resultInfo.gold;
                    break;
                case RewardType.kCash:
                    rewardInfo.amount = resultInfo.cash;
                    break;
                case RewardType.kStamina:
                    rewardInfo.amount = resultInfo.stamina;
                    break;
                case RewardType.kFriendPoint:
                    rewardInfo.amount = resultInfo.friendPoint;
                    break;
                case RewardType.kMonsterCard:
                    rewardInfo.typeId = resultInfo.monsterCardList[monsterCardIndex].dataId;
                    rewardInfo.amount = 1;
                    monsterCardIndex++;
                    break;
                case RewardType.kConsumable:
                case RewardType.kItem:
                    rewardInfo.typeId = resultInfo.itemList[itemIndex].dataId;
                    rewardInfo.amount = (int)resultInfo.itemList[itemIndex].count;
                    itemIndex++;
                    break;
                case RewardType.kEquipment:
                    rewardInfo.typeId = resultInfo.equipmentList[equipmentIndex].dataId;
                    rewardInfo.amount = 1;
                    equipmentIndex++;
                    break;
                default:
                    break;
            }

            rewardInfo.rewardType = (int)rewardType;
            infoList.Add(rewardInfo);
        }

        m_rewardInfoList = infoList;
    }

    public List<RewardInfo> GetRewardInfoList()
    {
        return m_rewardInfoList;
    }

    public RewardResultInfo GetRewardResultInfo()
    {
        return m_dungeonReward;
    }

    #region RepeatStoryDungeon
    /// <summary>
    /// Reads true only while repeat data exists and reports that it is still playing.
    /// </summary>
    public bool IsRepeatMode()
    {
        return repeatStoryDungeonData == null ? false : repeatStoryDungeonData.IsPlaying;
    }

    /// <summary>
    /// Stops the replay on a defeat when the defeat option is End. It shows the replay history
    /// popup, whose close runs the result UI's defeat-done action, and then an alert.
    /// repeatStoryDungeonData must be non-null.
    /// </summary>
    public void CheckRepeatStoryDungeonDefeatCondition(bool defeat)
    {
        if(defeat == true && repeatStoryDungeonData.DefeatCondition == RepeatStoryDungeonCondition_Defeat.End)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneDefeatButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatdefeatoption2"));
        }
    }

    /// <summary>
    /// Stops the replay when stamina is short and the energy option is End. repeatStoryDungeonData
    /// must be non-null.
    /// </summary>
    public void CheckRepeatStoryDungeonEnergyCondition(bool enough)
    {
        if(enough == false && repeatStoryDungeonData.EnergyCondition == RepeatStoryDungeonCondition_Energy.End)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatenergyoption2"));
        }
    }

    /// <summary>
    /// The Anyone option stops when at least one card is predicted to reach max level. The All
    /// option stops when every card not yet at max is predicted to reach it. For example, a deck of
    /// 5 with 2 at max and 3 predicted gives 5 - 2 == 3. A deck where all 5 are already at max
    /// gives 0 == 0 and also stops under All. Anyone is tested first.
    /// </summary>
    private void checkRepeatStoryDungeonMaxLevelCondition(int numberOfDeckMonsters, int numberOfMaxLevelMonsters, int numberOfWillMaxLevelMonsters)
    {
        if (numberOfWillMaxLevelMonsters > 0 && repeatStoryDungeonData.MaxLevelCondition == RepeatStoryDungeonCondition_MaxLevel.Anyone)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatleveloption3"));
        }
        else if ( ((numberOfDeckMonsters - numberOfMaxLevelMonsters) == numberOfWillMaxLevelMonsters) && repeatStoryDungeonData.MaxLevelCondition == RepeatStoryDungeonCondition_MaxLevel.All)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatleveloption2"));
        }
    }

    /// <summary>
    /// Stops the replay whenever there is no room for even one more monster card, whatever the
    /// replay options say.
    /// </summary>
    private void checkRepeatStoryDungeonMonsterCardInventorySlot()
    {
        if (UserManager.Instance.EnoughSpaceForNewMonsterCard(1) == false)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatstorydescription_monstercardinventoryslot"));
        }
    }

    /// <summary>
    /// Stops the replay whenever there is no room for one more equipment piece.
    /// </summary>
    private void checkRepeatStoryDungeonEquipmentInventorySlot()
    {
        if (UserManager.Instance.EnoughSpaceForNewEquipments(1) == false)
        {
            repeatStoryDungeonData.Stop();
            UIManager.Instance.PopupController.DisplayRepeatStoryDungeonHistoriesPopup(false, delegate { UIManager.Instance.GetUI(UIType.kResult).To<UIResult>().OnClickDoneButton(); });
            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_repeatstorydescription_equipmentinventoryslot"));
        }
    }
    #endregion

    /// <summary>
    /// Uses clear tickets on a chapter/stage and credits every returned reward locally before
    /// calling back. Success passes an empty string and the reward list. Failure passes the error
    /// text and a null list. In both cases the indicator is hidden after the callback.
    /// </summary>
    public void RequestUseClearTicket(int chapter, int stage, int count, Action<string, List<RewardResultInfo>> taskDone)
    {
        UIIndicator.Display(true);

        DungeonUseClearTicketRequest dungeonUseClearTicketRequest = new DungeonUseClearTicketRequest();
        dungeonUseClearTicketRequest.chapter = (uint)chapter;
        dungeonUseClearTicketRequest.stage = (uint)stage;
        dungeonUseClearTicketRequest.count = (uint)count;

        NetworkManager.Instance.RequestMessage<DungeonUseClearTicketRequest, DungeonUseClearTicketResult>(dungeonUseClearTicketRequest,
            
            // Success
            delegate (DungeonUseClearTicketResult dungeonUseClearTicketResult)
            {
                for (int i = 0; i < dungeonUseClearTicketResult.rewardResults.Count; i++)
                {
                    UserManager.Instance.AddReward(dungeonUseClearTicketResult.rewardResults[i]);
                }

                taskDone(string.Empty, dungeonUseClearTicketResult.rewardResults);

                UIIndicator.Display(false);
            },

            // Fail
            delegate (RequestErrorType error)
            {
                taskDone(error.ToString(), null);

                UIIndicator.Display(false);
            });
    }

    /// <summary>
    /// Only story clear records are considered. Up to chapter 100, chapter 1 is open, and any later
    /// chapter needs stage 10 of the previous chapter cleared. Stage 1 of an open chapter is open,
    /// and stage n needs stage n-1 of the same chapter.
    /// </summary>
    public bool CheckAllowJoinStoryDungeon( int chapter, int stage )
    {
        int playTypeIndex = (int)PlayType.kNormalDungeon;
        int stageLimit = 100;
        int unitLimit = 10;
        int maxStage = 10;

        List<DungeonClearInfo> clearDungeonInfos = DungeonClearInfos.FindAll((DungeonClearInfo clearInfo) => { return clearInfo.playType == playTypeIndex; });

        if (chapter <= stageLimit)
        {
            bool allowChapter = chapter == 1 ? true : null == clearDungeonInfos.Find((DungeonClearInfo info) => { return info.chapter == chapter - 1 && info.stage == maxStage; }) ? false : true;
            bool allowStage = !allowChapter ? false : stage == 1 ? true : null == clearDungeonInfos.Find((DungeonClearInfo info) => { return info.chapter == chapter && info.stage == stage - 1; }) ? false : true;

            return allowStage;
        }
        else
        {
            // For chapter 101 this gives 101 - 100 - 1 + 10 = 10, and for 201 it gives 110. A
            // chapter whose remainder by 100 is 1 also opens when stage 10 of that earlier chapter
            // is cleared.
            int beforeLevelLastChapter = chapter - stageLimit - (chapter % stageLimit) + unitLimit;
            bool allowChapter = (chapter % stageLimit == 1 && clearDungeonInfos.Find((DungeonClearInfo info) => { return info.chapter == beforeLevelLastChapter && info.stage == maxStage; }) != null) ||
                null != clearDungeonInfos.Find((DungeonClearInfo info) => { return info.chapter == chapter - 1 && info.stage == maxStage; });
            bool allowStage = !allowChapter ? false : stage == 1 ? true : null == clearDungeonInfos.Find((DungeonClearInfo info) => { return info.chapter == chapter && info.stage == stage - 1; }) ? false : true;

            return allowStage;
        }
    }

    /// <summary>
    /// The getter can return null until the list is first assigned. Assigning null stores a new
    /// empty list, so the list can be reset this way.
    /// </summary>
    public List<DungeonClearInfo> DungeonClearInfos
    {
        get
        {
            return m_dungeonClearInfos;
        }
        set
        {
            if (value == null)
            {
                m_dungeonClearInfos = new List<DungeonClearInfo>();
            }
            else
            {
                m_dungeonClearInfos = value;
            }
        }
    }

    /// <summary>
    /// Returns the story record for this chapter and stage, or null when none exists. The list must
    /// already be assigned.
    /// </summary>
    public DungeonClearInfo FindStoryDungeonClearInfo(int chapter, int stage)
    {
        int storyDungeonPlayType = (int)PlayType.kNormalDungeon;

        DungeonClearInfo clearInfo = DungeonClearInfos.Find(
            (DungeonClearInfo info) => 
            {
                return chapter == info.chapter && stage == info.stage && storyDungeonPlayType == info.playType;
            });

        return clearInfo;
    }

    /// <summary>
    /// Records are matched on play type, chapter and stage, but not on index. A match raises
    /// clearCount; otherwise the record is appended. When a new story record is appended for any
    /// stage but 10, it is also saved as ClearFirstNormalDungeon.
    /// </summary>
    public void AddDungeonClearInfos(DungeonClearInfo info)
    {
        DungeonClearInfo list = DungeonClearInfos.Find((DungeonClearInfo clearInfo) => { return clearInfo.playType == info.playType && info.chapter == clearInfo.chapter && info.stage == clearInfo.stage; });

        if (list != null)
        {
            list.clearCount++;
        }
        else
        {
            if (info.playType == (uint)PlayType.kNormalDungeon && info.stage != 10)
            {
                ClearFirstNormalDungeon = new Tuple<int, int>((int)info.chapter, (int)info.stage);
            }

            m_dungeonClearInfos.Add(info);
        }
    }

    /// <summary>
    /// Returns the highest stage number in the given records, or 0 for a null or empty list. For
    /// stages 3, 7 and 5 it returns 7.
    /// </summary>
    public int GetLastClearedStageNumber( List<DungeonClearInfo> clearInfos )
    {
        int stage = 0;

        if (null != clearInfos)
        {
            for (int i = 0; i < clearInfos.Count; ++i)
            {
                if (stage < clearInfos[i].stage)
                {
                    stage = (int)clearInfos[i].stage;
                }
            }
        }

        return stage;
    }

    /// <summary>
    /// Clears the first-clear marker set by AddDungeonClearInfos.
    /// </summary>
    public void ResetClearFirstNormalDungeonData()
    {
        ClearFirstNormalDungeon = null;
    }

    //! 2016.01.15 요일 던전 심볼 올바른 상태 얻기.
    public Dictionary<int, bool> GetOpenedSymbolDict( DayOfWeek dayOfWeek )
    {
        // Starts with keys 1 to 4 set to false, then sets true for each day-of-week data entry
        // open on the given day. A data key outside 1 to 4 is added by the indexer rather than
        // rejected.
        Dictionary<int, bool> dict = new Dictionary<int, bool>();
        dict.Add(1, false);
        dict.Add(2, false);
        dict.Add(3, false);
        dict.Add(4, false);

        Dictionary<int, BattleDayOfWeekData> battleDayOfWeekDataDict = TMonoSingleton<LogicDataManager>.Instance.BattleDayOfWeekDataStorage.BattleDayOfWeekDataDict;

        foreach(KeyValuePair<int, BattleDayOfWeekData> pair in battleDayOfWeekDataDict)
        {
            if( pair.Value.open[ dayOfWeek ] )
            {
                dict[pair.Key] = true;
            }
        }

        return dict;
    }
    
    //! 2016.04.19 던전 도우미 선정을 위한 리스트 리플래쉬
    public List<HelperInfo> DungeonHelperList
    {
        // Null until a helper request succeeds, and again after ResetHelperList.
        get
        {
            return m_dungeonHelperList;
        }
    }

    //! 2016.04.19 도우미 리스트 요청 하기 바로 전 에 초기화 필요
    public void ResetHelperList()
    {
        // Drops the cached helpers so the view can tell that a new list has not arrived yet.
        m_dungeonHelperList = null;
    }

    List<HelperInfo> m_dungeonHelperList = null;
    /// <summary>
    /// Requests helper candidates for a play type. On success with isRefresh set, the configured
    /// refresh cost is taken from local gold before the list is stored. The callback gets an empty
    /// string on success and the error text on failure.
    /// </summary>
    public void RequestDungeonHelper(bool isRefresh, PlayType playType, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        DungeonHelperRequest dungeonHelperRequest = new DungeonHelperRequest();
        dungeonHelperRequest.isRefresh = isRefresh;
        dungeonHelperRequest.playType = (uint)playType;

        NetworkManager.Instance.RequestMessage<DungeonHelperRequest, DungeonHelperResult>(dungeonHelperRequest,

            // Success
            delegate (DungeonHelperResult dungeonHelperResult)
            {
                if( isRefresh )
                {
                    UserManager.Instance.Gold -= (int)LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.friend_card_refresh_gold;
                }

                m_dungeonHelperList = dungeonHelperResult.helpers;

                taskDone(string.Empty);

                UIIndicator.Display(false);
            },

            // Fail
            delegate (RequestErrorType error)
            {
                taskDone(error.ToString());

                UIIndicator.Display(false);
            });
    }
}
