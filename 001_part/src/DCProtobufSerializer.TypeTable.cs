/*
 * Gives each of 282 message and data types a fixed integer index and routes writing and reading by
 * that index to Write and Read overloads for those types. The static constructor fills knownTypes
 * once with indices 0 to 281. Serialize and Deserialize switch on the same index, cast the object
 * they get to the type registered there and call the overload for it. The dictionary and both
 * switches form one table and must agree entry by entry, so 245 means MonsterInfo in all three. A
 * key with no case writes nothing or reads null, and only index 281 reads through the _281 helper.
 */
#pragma warning disable 1591, 0612, 3021
using System;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DCProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads one KeyValuePair&lt;int, MonsterInfo&gt;, the type at index 281 in the table below.
    /// The reader works on a boxed object, so a non-null value must be a boxed KeyValuePair&lt;int,
    /// MonsterInfo&gt;. Any other boxed type makes the unboxing cast throw InvalidCastException. A
    /// null value means there is no existing pair, and reading starts from the default pair: Key 0
    /// and Value default(MonsterInfo). KeyValuePair is a value type, so the unboxing hands Read a
    /// copy and leaves the caller's boxed object unchanged. Whatever Read returns is boxed again as
    /// the result, which makes it a different object from the one passed in. Callers must take the
    /// returned object rather than expect their argument to reflect what was read.
    /// </summary>
    internal static object _281(object value, ProtoReader source)
        => Read(value != null ? (global::System.Collections.Generic.KeyValuePair<int, global::WelriMex.Logic.MonsterInfo>)value : default(global::System.Collections.Generic.KeyValuePair<int, global::WelriMex.Logic.MonsterInfo>), source);

    /// <summary>
    /// Instances carry no state of their own. The type table is static and filled once, so every
    /// instance shares the same knownTypes and the same index for each type. Creating more
    /// instances neither copies nor rebuilds the table, and constructing one is cheap. The
    /// constructor must stay public and parameterless so this class can be created directly with no
    /// arguments.
    /// </summary>
    public DCProtobufSerializer()
    {
    }

    /// <summary>
    /// The runtime runs this constructor once per application domain. It runs before the first
    /// instance is created and before any static member of the class is used. Every lookup in
    /// knownTypes made through this class therefore sees the complete table. The constructor is the
    /// only place that fills knownTypes, and it is assigned here without an instance, which shows
    /// that knownTypes is static.
    /// </summary>
    static DCProtobufSerializer()
    {
        // The capacity of 282 equals the entry count, indices 0 to 281, so the dictionary holds
        // every entry without resizing while it is filled. An entry added at 282 without raising
        // the capacity still works and costs only one resize. The initializer calls Add for each
        // entry, so listing one Type twice throws ArgumentException inside the static constructor,
        // and every later use of the class then throws TypeInitializationException. Two types
        // given the same index are not rejected, because dictionary values may repeat, but each
        // switch can send that index to only one of them.
        knownTypes = new System.Collections.Generic.Dictionary<Type, int>(282)
        {
            {typeof(global::WelriMex.Network.MessagePacket), 0},
            {typeof(global::WelriMex.Network.Request), 1},
            {typeof(global::WelriMex.Network.RequestResult), 2},
            {typeof(global::WelriMex.Network.RequestMetadata), 3},
            {typeof(global::WelriMex.Logic.AttendanceRewardRequest), 4},
            {typeof(global::WelriMex.Logic.AttendanceRewardResult), 5},
            {typeof(global::WelriMex.Logic.BattleDayOfWeekEnterRequest), 6},
            {typeof(global::WelriMex.Logic.BattleDayOfWeekEnterResult), 7},
            {typeof(global::WelriMex.Logic.BattleDayOfWeekClearRequest), 8},
            {typeof(global::WelriMex.Logic.BattleDayOfWeekClearResult), 9},
            {typeof(global::WelriMex.Logic.BattleFieldRaidEnterRequest), 10},
            {typeof(global::WelriMex.Logic.BattleFieldRaidEnterResult), 11},
            {typeof(global::WelriMex.Logic.BattleFieldRaidClearRequest), 12},
            {typeof(global::WelriMex.Logic.BattleFieldRaidClearResult), 13},
            {typeof(global::WelriMex.Logic.BattleFieldRaidDataRequest), 14},
            {typeof(global::WelriMex.Logic.BattleFieldRaidDataResult), 15},
            {typeof(global::WelriMex.Logic.BattleInfiniteDataRequest), 16},
            {typeof(global::WelriMex.Logic.BattleInfiniteDataResult), 17},
            {typeof(global::WelriMex.Logic.BattleInfiniteRankingRequest), 18},
            {typeof(global::WelriMex.Logic.BattleInfiniteRankingResult), 19},
            {typeof(global::WelriMex.Logic.BattleInfiniteUserRankingRequest), 20},
            {typeof(global::WelriMex.Logic.BattleInfiniteUserRankingResult), 21},
            {typeof(global::WelriMex.Logic.BattleInfiniteEnterRequest), 22},
            {typeof(global::WelriMex.Logic.BattleInfiniteEnterResult), 23},
            {typeof(global::WelriMex.Logic.BattleInfiniteClearRequest), 24},
            {typeof(global::WelriMex.Logic.BattleInfiniteClearResult), 25},
            {typeof(global::WelriMex.Logic.BattleWeekEnterRequest), 26},
            {typeof(global::WelriMex.Logic.BattleWeekEnterResult), 27},
            {typeof(global::WelriMex.Logic.BattleWeekClearRequest), 28},
            {typeof(global::WelriMex.Logic.BattleWeekClearResult), 29},
            {typeof(global::WelriMex.Logic.BattleWeekDataRequest), 30},
            {typeof(global::WelriMex.Logic.BattleWeekDataResult), 31},
            {typeof(global::WelriMex.Logic.CBTCouponRequest), 32},
            {typeof(global::WelriMex.Logic.CBTCouponResult), 33},
            {typeof(global::WelriMex.Logic.CharacterUnlockRequest), 34},
            {typeof(global::WelriMex.Logic.CharacterUnlockResult), 35},
            {typeof(global::WelriMex.Logic.CharacterChangeRequest), 36},
            {typeof(global::WelriMex.Logic.CharacterChangeResult), 37},
            {typeof(global::WelriMex.Logic.CouponUseRequest), 38},
            {typeof(global::WelriMex.Logic.CouponUseResult), 39},
            {typeof(global::WelriMex.Logic.GameLandingUserDataRequest), 40},
            {typeof(global::WelriMex.Logic.GameLandingUserDataResult), 41},
            {typeof(global::WelriMex.Logic.DungeonEnterRequest), 42},
            {typeof(global::WelriMex.Logic.DungeonEnterResult), 43},
            {typeof(global::WelriMex.Logic.DungeonClearRequest), 44},
            {typeof(global::WelriMex.Logic.DungeonClearResult), 45},
            {typeof(global::WelriMex.Logic.DungeonClaimTresureBoxRewardRequest), 46},
            {typeof(global::WelriMex.Logic.DungeonClaimTresureBoxRewardResult), 47},
            {typeof(global::WelriMex.Logic.DungeonRespinRequest), 48},
            {typeof(global::WelriMex.Logic.DungeonRespinResult), 49},
            {typeof(global::WelriMex.Logic.DungeonUseClearTicketRequest), 50},
            {typeof(global::WelriMex.Logic.DungeonUseClearTicketResult), 51},
            {typeof(global::WelriMex.Logic.DungeonContinueRequest), 52},
            {typeof(global::WelriMex.Logic.DungeonContinueResult), 53},
            {typeof(global::WelriMex.Logic.DungeonHelperRequest), 54},
            {typeof(global::WelriMex.Logic.DungeonHelperResult), 55},
            {typeof(global::WelriMex.Logic.EquipmentEnhanceRequest), 56},
            {typeof(global::WelriMex.Logic.EquipmentEnhanceResult), 57},
            {typeof(global::WelriMex.Logic.EquipmentEquipRequest), 58},
            {typeof(global::WelriMex.Logic.EquipmentEquipResult), 59},
            {typeof(global::WelriMex.Logic.EquipmentSellRequest), 60},
            {typeof(global::WelriMex.Logic.EquipmentSellResult), 61},
            {typeof(global::WelriMex.Logic.EquipmentSlotAddRequest), 62},
            {typeof(global::WelriMex.Logic.EquipmentSlotAddResult), 63},
            {typeof(global::WelriMex.Logic.ExploreDataRequestMessage), 64},
            {typeof(global::WelriMex.Logic.ExploreDataResultMessage), 65},
            {typeof(global::WelriMex.Logic.ExploreStartRequestMessage), 66},
            {typeof(global::WelriMex.Logic.ExploreStartResultMessage), 67},
            {typeof(global::WelriMex.Logic.ExploreFinishRequestMessage), 68},
            {typeof(global::WelriMex.Logic.ExploreFinishResultMessage), 69},
            {typeof(global::WelriMex.Logic.FriendSearchRequest), 70},
            {typeof(global::WelriMex.Logic.FriendSearchResult), 71},
            {typeof(global::WelriMex.Logic.FriendRequestRequest), 72},
            {typeof(global::WelriMex.Logic.FriendRequestResult), 73},
            {typeof(global::WelriMex.Logic.FriendAcceptRequest), 74},
            {typeof(global::WelriMex.Logic.FriendAcceptResult), 75},
            {typeof(global::WelriMex.Logic.FriendDeleteRequest), 76},
            {typeof(global::WelriMex.Logic.FriendDeleteResult), 77},
            {typeof(global::WelriMex.Logic.FriendSendPointRequest), 78},
            {typeof(global::WelriMex.Logic.FriendSendPointResult), 79},
            {typeof(global::WelriMex.Logic.FriendRecommendRequest), 80},
            {typeof(global::WelriMex.Logic.FriendRecommendResult), 81},
            {typeof(global::WelriMex.Logic.GuildCreateRequest), 82},
            {typeof(global::WelriMex.Logic.GuildCreateResult), 83},
            {typeof(global::WelriMex.Logic.GuildDeleteRequest), 84},
            {typeof(global::WelriMex.Logic.GuildDeleteResult), 85},
            {typeof(global::WelriMex.Logic.GuildJoinRequest), 86},
            {typeof(global::WelriMex.Logic.GuildJoinResult), 87},
            {typeof(global::WelriMex.Logic.GuildJoinCancelRequest), 88},
            {typeof(global::WelriMex.Logic.GuildJoinCancelResult), 89},
            {typeof(global::WelriMex.Logic.GuildJoinAcceptRequest), 90},
            {typeof(global::WelriMex.Logic.GuildJoinAcceptResult), 91},
            {typeof(global::WelriMex.Logic.GuildDataRequest), 92},
            {typeof(global::WelriMex.Logic.GuildDataResult), 93},
            {typeof(global::WelriMex.Logic.GuildMemberDataRequest), 94},
            {typeof(global::WelriMex.Logic.GuildMemberDataResult), 95},
            {typeof(global::WelriMex.Logic.GuildAttendanceRequest), 96},
            {typeof(global::WelriMex.Logic.GuildAttendanceResult), 97},
            {typeof(global::WelriMex.Logic.GuildAttendanceRewardRequest), 98},
            {typeof(global::WelriMex.Logic.GuildAttendanceRewardResult), 99},
            {typeof(global::WelriMex.Logic.GuildNoticeDataRequest), 100},
            {typeof(global::WelriMex.Logic.GuildNoticeDataResult), 101},
            {typeof(global::WelriMex.Logic.GuildNoticeRequest), 102},
            {typeof(global::WelriMex.Logic.GuildNoticeResult), 103},
            {typeof(global::WelriMex.Logic.GuildJoinDataRequest), 104},
            {typeof(global::WelriMex.Logic.GuildJoinDataResult), 105},
            {typeof(global::WelriMex.Logic.GuildJoinRequestDataRequest), 106},
            {typeof(global::WelriMex.Logic.GuildJoinRequestDataResult), 107},
            {typeof(global::WelriMex.Logic.GuildNameChangeRequest), 108},
            {typeof(global::WelriMex.Logic.GuildNameChangeResult), 109},
            {typeof(global::WelriMex.Logic.GuildDescChangeRequest), 110},
            {typeof(global::WelriMex.Logic.GuildDeskChangeResult), 111},
            {typeof(global::WelriMex.Logic.GuildEmblemChangeRequest), 112},
            {typeof(global::WelriMex.Logic.GuildEmblemChangeResult), 113},
            {typeof(global::WelriMex.Logic.GuildLeaveRequest), 114},
            {typeof(global::WelriMex.Logic.GuildLeaveResult), 115},
            {typeof(global::WelriMex.Logic.GuildBanRequest), 116},
            {typeof(global::WelriMex.Logic.GuildBanResult), 117},
            {typeof(global::WelriMex.Logic.GuildAdminChangeRequest), 118},
            {typeof(global::WelriMex.Logic.GuildAdminChangeResult), 119},
            {typeof(global::WelriMex.Logic.GuildSubAdminChangeRequest), 120},
            {typeof(global::WelriMex.Logic.GuildSubAdminChangeResult), 121},
            {typeof(global::WelriMex.Logic.GuildSearchRequest), 122},
            {typeof(global::WelriMex.Logic.GuildSearchResult), 123},
            {typeof(global::WelriMex.Logic.GuildRecommendRequest), 124},
            {typeof(global::WelriMex.Logic.GuildRecommendResult), 125},
            {typeof(global::WelriMex.Logic.GuildUserDataRequest), 126},
            {typeof(global::WelriMex.Logic.GuildUserDataResult), 127},
            {typeof(global::WelriMex.Logic.GuildRaidDataRequest), 128},
            {typeof(global::WelriMex.Logic.GuildRaidDataResult), 129},
            {typeof(global::WelriMex.Logic.GuildRaidEnterRequest), 130},
            {typeof(global::WelriMex.Logic.GuildRaidEnterResult), 131},
            {typeof(global::WelriMex.Logic.GuildRaidClearRequest), 132},
            {typeof(global::WelriMex.Logic.GuildRaidClearResult), 133},
            {typeof(global::WelriMex.Logic.GuildRaidRewardRequest), 134},
            {typeof(global::WelriMex.Logic.GuildRaidRewardResult), 135},
            {typeof(global::WelriMex.Logic.GuildRankingRequest), 136},
            {typeof(global::WelriMex.Logic.GuildRankingResult), 137},
            {typeof(global::WelriMex.Logic.GuildRankingRangeRequest), 138},
            {typeof(global::WelriMex.Logic.GuildRankingRangeResult), 139},
            {typeof(global::WelriMex.Logic.PurchaseReadyRequest), 140},
            {typeof(global::WelriMex.Logic.PurchaseReadyResult), 141},
            {typeof(global::WelriMex.Logic.PurchaseValidationRequest), 142},
            {typeof(global::WelriMex.Logic.PurchaseValidationResult), 143},
            {typeof(global::WelriMex.Logic.ItemSellRequest), 144},
            {typeof(global::WelriMex.Logic.ItemSellResult), 145},
            {typeof(global::WelriMex.Logic.ItemUseRequest), 146},
            {typeof(global::WelriMex.Logic.ItemUseResult), 147},
            {typeof(global::WelriMex.Logic.ItemCraftRequest), 148},
            {typeof(global::WelriMex.Logic.ItemCraftResult), 149},
            {typeof(global::WelriMex.Logic.MissionDataRequest), 150},
            {typeof(global::WelriMex.Logic.MissionDataResult), 151},
            {typeof(global::WelriMex.Logic.MissionClearRequest), 152},
            {typeof(global::WelriMex.Logic.MissionClearResult), 153},
            {typeof(global::WelriMex.Logic.MonsterCardEquipRequest), 154},
            {typeof(global::WelriMex.Logic.MonsterCardEquipResult), 155},
            {typeof(global::WelriMex.Logic.MonsterCardLevelUpRequest), 156},
            {typeof(global::WelriMex.Logic.MonsterCardLevelUpResult), 157},
            {typeof(global::WelriMex.Logic.MonsterCardGradeUpgradeRequest), 158},
            {typeof(global::WelriMex.Logic.MonsterCardGradeUpgradeResult), 159},
            {typeof(global::WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest), 160},
            {typeof(global::WelriMex.Logic.MonsterCardActiveSkillLevelUpResult), 161},
            {typeof(global::WelriMex.Logic.MonsterCardSellRequest), 162},
            {typeof(global::WelriMex.Logic.MonsterCardSellResult), 163},
            {typeof(global::WelriMex.Logic.MonsterCardLockRequest), 164},
            {typeof(global::WelriMex.Logic.MonsterCardLockResult), 165},
            {typeof(global::WelriMex.Logic.MonsterCardSlotAddRequest), 166},
            {typeof(global::WelriMex.Logic.MonsterCardSlotAddResult), 167},
            {typeof(global::WelriMex.Logic.MonsterCardDeckAddRequest), 168},
            {typeof(global::WelriMex.Logic.MonsterCardDeckAddResult), 169},
            {typeof(global::WelriMex.Logic.PlatformChangeRequest), 170},
            {typeof(global::WelriMex.Logic.PlatformChangeResult), 171},
            {typeof(global::WelriMex.Logic.PlatformOverwriteRequest), 172},
            {typeof(global::WelriMex.Logic.PlatformOverwriteResult), 173},
            {typeof(global::WelriMex.Logic.PostBoxReceiveRequest), 174},
            {typeof(global::WelriMex.Logic.PostBoxReceiveResult), 175},
            {typeof(global::WelriMex.Logic.PostBoxDataRequest), 176},
            {typeof(global::WelriMex.Logic.PostBoxDataResult), 177},
            {typeof(global::WelriMex.Logic.PlayerDataRequest), 178},
            {typeof(global::WelriMex.Logic.PlayerDataResult), 179},
            {typeof(global::WelriMex.Logic.SocialDataRequest), 180},
            {typeof(global::WelriMex.Logic.SocialDataResult), 181},
            {typeof(global::WelriMex.Logic.SpinboardUnlockRequest), 182},
            {typeof(global::WelriMex.Logic.SpinboardUnlockResult), 183},
            {typeof(global::WelriMex.Logic.SpinboardEquipRequest), 184},
            {typeof(global::WelriMex.Logic.SpinboardEquipResult), 185},
            {typeof(global::WelriMex.Logic.StoreDataRequest), 186},
            {typeof(global::WelriMex.Logic.StoreDataResult), 187},
            {typeof(global::WelriMex.Logic.StoreUpdateRequest), 188},
            {typeof(global::WelriMex.Logic.StoreUpdateResult), 189},
            {typeof(global::WelriMex.Logic.StoreStockBuyRequest), 190},
            {typeof(global::WelriMex.Logic.StoreStockBuyResult), 191},
            {typeof(global::WelriMex.Logic.StoreSlotUnlockRequest), 192},
            {typeof(global::WelriMex.Logic.StoreSlotUnlockResult), 193},
            {typeof(global::WelriMex.Logic.StorePackageDataRequest), 194},
            {typeof(global::WelriMex.Logic.StorePackageDataResult), 195},
            {typeof(global::WelriMex.Logic.StoreSummonDataRequest), 196},
            {typeof(global::WelriMex.Logic.StoreSummonDataResult), 197},
            {typeof(global::WelriMex.Logic.StoreSummonStockBuyRequest), 198},
            {typeof(global::WelriMex.Logic.StoreSummonStockBuyResult), 199},
            {typeof(global::WelriMex.Logic.TutorialStartRequest), 200},
            {typeof(global::WelriMex.Logic.TutorialStartResult), 201},
            {typeof(global::WelriMex.Logic.TutorialClearRequest), 202},
            {typeof(global::WelriMex.Logic.TutorialClearResult), 203},
            {typeof(global::WelriMex.Logic.TutorialSkipRequest), 204},
            {typeof(global::WelriMex.Logic.TutorialSkipResult), 205},
            {typeof(global::WelriMex.Logic.UserChangeProfileMonsterCardRequest), 206},
            {typeof(global::WelriMex.Logic.UserChangeProfileMonsterCardResult), 207},
            {typeof(global::WelriMex.Logic.UserSkillLevelUpRequest), 208},
            {typeof(global::WelriMex.Logic.UserSkillLevelUpResult), 209},
            {typeof(global::WelriMex.Logic.VipDataRequest), 210},
            {typeof(global::WelriMex.Logic.VipDataResult), 211},
            {typeof(global::WelriMex.Logic.VipBenefitUseRequest), 212},
            {typeof(global::WelriMex.Logic.VipBenefitUseResult), 213},
            {typeof(global::WelriMex.Logic.AttendanceInfo), 214},
            {typeof(global::WelriMex.Logic.BattleFieldRaidInfo), 215},
            {typeof(global::WelriMex.Logic.BattleInfiniteInfo), 216},
            {typeof(global::WelriMex.Logic.BuffInfo), 217},
            {typeof(global::WelriMex.Logic.CharacterComboInfo), 218},
            {typeof(global::WelriMex.Logic.CharacterInfo), 219},
            {typeof(global::WelriMex.Logic.CouponGroupUsedInfo), 220},
            {typeof(global::WelriMex.Logic.CouponInfo), 221},
            {typeof(global::WelriMex.Logic.DungeonClearInfo), 222},
            {typeof(global::WelriMex.Logic.DungeonInfo), 223},
            {typeof(global::WelriMex.Logic.EquipmentInfo), 224},
            {typeof(global::WelriMex.Logic.EquipmentAbilityInfo), 225},
            {typeof(global::WelriMex.Logic.ExploreInfo), 226},
            {typeof(global::WelriMex.Logic.FriendInfo), 227},
            {typeof(global::WelriMex.Logic.GuildInfo), 228},
            {typeof(global::WelriMex.Logic.GuildMemberInfo), 229},
            {typeof(global::WelriMex.Logic.GuildNoticeInfo), 230},
            {typeof(global::WelriMex.Logic.GuildJoinInfo), 231},
            {typeof(global::WelriMex.Logic.GuildAttendanceInfo), 232},
            {typeof(global::WelriMex.Logic.GuildRaidInfo), 233},
            {typeof(global::WelriMex.Logic.GuildRaidRewardInfo), 234},
            {typeof(global::WelriMex.Logic.HelperEncdInfo), 235},
            {typeof(global::WelriMex.Logic.HelperInfo), 236},
            {typeof(global::WelriMex.Logic.ItemInfo), 237},
            {typeof(global::WelriMex.Logic.LoginEventInfo), 238},
            {typeof(global::WelriMex.Logic.LoginEventReceiveInfo), 239},
            {typeof(global::WelriMex.Logic.MissionInfo), 240},
            {typeof(global::WelriMex.Logic.MonsterCardCollectionInfo), 241},
            {typeof(global::WelriMex.Logic.MonsterCardCollectionLevelInfo), 242},
            {typeof(global::WelriMex.Logic.MonsterCardDeckInfo), 243},
            {typeof(global::WelriMex.Logic.MonsterCardInfo), 244},
            {typeof(global::WelriMex.Logic.MonsterInfo), 245},
            {typeof(global::WelriMex.Logic.PlayerInfo), 246},
            {typeof(global::WelriMex.Logic.PlayerRawInfo), 247},
            {typeof(global::WelriMex.Logic.PackagePurchaseInfo), 248},
            {typeof(global::WelriMex.Logic.PackageInstanceInfo), 249},
            {typeof(global::WelriMex.Logic.PurchaseTransactionInfo), 250},
            {typeof(global::WelriMex.Logic.RankingInfo), 251},
            {typeof(global::WelriMex.Logic.RewardContentInfo), 252},
            {typeof(global::WelriMex.Logic.SpinboardInfo), 253},
            {typeof(global::WelriMex.Logic.StorePackageInfo), 254},
            {typeof(global::WelriMex.Logic.StoreSummonFreeInfo), 255},
            {typeof(global::WelriMex.Logic.StoreSummonInfo), 256},
            {typeof(global::WelriMex.Logic.StoreSummonStockInfo), 257},
            {typeof(global::WelriMex.Logic.TimeEventInfo), 258},
            {typeof(global::WelriMex.Logic.UserSkillInfo), 259},
            {typeof(global::WelriMex.Logic.PostInfo), 260},
            {typeof(global::WelriMex.Logic.RewardBoxInfo), 261},
            {typeof(global::WelriMex.Logic.RewardClaimResultInfo), 262},
            {typeof(global::WelriMex.Logic.RewardInfo), 263},
            {typeof(global::WelriMex.Logic.RewardResultInfo), 264},
            {typeof(global::WelriMex.Logic.StoreInfo), 265},
            {typeof(global::WelriMex.Logic.StockBoxInfo), 266},
            {typeof(global::WelriMex.Logic.StoreStockInfo), 267},
            {typeof(global::WelriMex.Logic.TutorialInfo), 268},
            {typeof(global::WelriMex.Logic.UserBasicInfo), 269},
            {typeof(global::WelriMex.Logic.VipBenefitInfo), 270},
            {typeof(global::WelriMex.Logic.WaveInfo), 271},
            {typeof(global::WelriMex.Auth.RequestAuthenticationData), 272},
            {typeof(global::WelriMex.Auth.JoinRequestData), 273},
            {typeof(global::WelriMex.Auth.JoinResultData), 274},
            {typeof(global::WelriMex.Auth.LoginRequest), 275},
            {typeof(global::WelriMex.Auth.LoginResult), 276},
            {typeof(global::WelriMex.Auth.PlatformAuthenticationData), 277},
            {typeof(global::WelriMex.Auth.DcAuthenticationData), 278},
            {typeof(global::WelriMex.Auth.GoogleAuthenticationData), 279},
            {typeof(global::WelriMex.Auth.FacebookAuthenticationData), 280},
            {typeof(global::System.Collections.Generic.KeyValuePair<int, global::WelriMex.Logic.MonsterInfo>), 281},
        };
    }

    /// <summary>
    /// Lookups by Type match the exact runtime type. A subclass of a listed type is not found under
    /// its base type's entry. A different closed generic, such as KeyValuePair&lt;long,
    /// MonsterInfo&gt;, is not found under the entry at 281 either. readonly only stops the field
    /// from being reassigned after the static constructor; the dictionary itself stays mutable.
    /// Dictionary allows several threads to read at once as long as none modifies it, so any later
    /// Add or Remove on this shared table would need its own locking.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<Type, int> knownTypes;

    /// <summary>
    /// Writes one object whose type index the caller already knows. The method only dispatches: it
    /// picks the case for key, casts value to the type listed at that index and hands value and
    /// dest to the Write overload for that type, which does the encoding. Being protected, it is
    /// reached only from this class or from the TypeModel base, and sealed keeps any subclass from
    /// replacing it. It returns nothing, so a key with no case, such as 282 or -1, leaves dest
    /// untouched and gives the caller no sign of it.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // Every case ends in return, because C# does not let one section run on into the next. The
        // returns also mean that execution reaches the end of the switch only for a key with no
        // case. Labels run without gaps from 0 to 281, the same range as knownTypes, so each
        // dictionary entry has exactly one write path.
        switch (key)
        {
            // Indices 0 to 3 hold the four Network types, ahead of all Logic types. The cast gives
            // value a static type, and overload resolution binds the call to the Write declared
            // for that type. So the cast, not the runtime object, chooses which Write runs. An
            // object whose type derives from the listed type passes the cast and is written by the
            // listed type's overload.
            case 0: Write((global::WelriMex.Network.MessagePacket)value, dest); return;
            case 1: Write((global::WelriMex.Network.Request)value, dest); return;
            case 2: Write((global::WelriMex.Network.RequestResult)value, dest); return;
            case 3: Write((global::WelriMex.Network.RequestMetadata)value, dest); return;
            // Indices 4 to 213 hold 105 Logic pairs, each laid out as a request at an even index
            // and its result at the odd index right after it. For pair number p counted from 0,
            // the request sits at 4 + 2p and the result at 5 + 2p. Pair 0 is AttendanceReward at 4
            // and 5, and GuildCreate, pair 39, sits at 82 and 83. This layout is kept only by the
            // order of the entries; nothing in the code checks it.
            case 4: Write((global::WelriMex.Logic.AttendanceRewardRequest)value, dest); return;
            case 5: Write((global::WelriMex.Logic.AttendanceRewardResult)value, dest); return;
            // Keys 6 to 31 are the 13 Battle pairs: BattleDayOfWeek at 6 to 9, BattleFieldRaid at
            // 10 to 15, BattleInfinite at 16 to 25 and BattleWeek at 26 to 31. Their requests sit
            // at even keys like every other pair, so 25 is BattleInfiniteClearResult and 26 starts
            // the BattleWeek group with its request.
            case 6: Write((global::WelriMex.Logic.BattleDayOfWeekEnterRequest)value, dest); return;
            case 7: Write((global::WelriMex.Logic.BattleDayOfWeekEnterResult)value, dest); return;
            case 8: Write((global::WelriMex.Logic.BattleDayOfWeekClearRequest)value, dest); return;
            case 9: Write((global::WelriMex.Logic.BattleDayOfWeekClearResult)value, dest); return;
            // The cast is an argument, so it runs before Write is entered. Under key 10, an object
            // that is neither a BattleFieldRaidEnterRequest nor derived from one makes the cast
            // throw InvalidCastException. Write is then never reached, so this method puts nothing
            // into dest for that call.
            case 10: Write((global::WelriMex.Logic.BattleFieldRaidEnterRequest)value, dest); return;
            case 11: Write((global::WelriMex.Logic.BattleFieldRaidEnterResult)value, dest); return;
            case 12: Write((global::WelriMex.Logic.BattleFieldRaidClearRequest)value, dest); return;
            case 13: Write((global::WelriMex.Logic.BattleFieldRaidClearResult)value, dest); return;
            case 14: Write((global::WelriMex.Logic.BattleFieldRaidDataRequest)value, dest); return;
            case 15: Write((global::WelriMex.Logic.BattleFieldRaidDataResult)value, dest); return;
            case 16: Write((global::WelriMex.Logic.BattleInfiniteDataRequest)value, dest); return;
            case 17: Write((global::WelriMex.Logic.BattleInfiniteDataResult)value, dest); return;
            case 18: Write((global::WelriMex.Logic.BattleInfiniteRankingRequest)value, dest); return;
            case 19: Write((global::WelriMex.Logic.BattleInfiniteRankingResult)value, dest); return;
            case 20: Write((global::WelriMex.Logic.BattleInfiniteUserRankingRequest)value, dest); return;
            case 21: Write((global::WelriMex.Logic.BattleInfiniteUserRankingResult)value, dest); return;
            case 22: Write((global::WelriMex.Logic.BattleInfiniteEnterRequest)value, dest); return;
            case 23: Write((global::WelriMex.Logic.BattleInfiniteEnterResult)value, dest); return;
            case 24: Write((global::WelriMex.Logic.BattleInfiniteClearRequest)value, dest); return;
            case 25: Write((global::WelriMex.Logic.BattleInfiniteClearResult)value, dest); return;
            case 26: Write((global::WelriMex.Logic.BattleWeekEnterRequest)value, dest); return;
            case 27: Write((global::WelriMex.Logic.BattleWeekEnterResult)value, dest); return;
            // Each type appears by its full name in three places: the dictionary entry, this case
            // and the matching case in Deserialize. Moving a type to a new index means changing
            // all three together. Inserting a type in the middle, say at 28, would shift every
            // later index by one in all three places if the numbering is to stay without gaps.
            // Adding at 282 touches only the end of each list.
            case 28: Write((global::WelriMex.Logic.BattleWeekClearRequest)value, dest); return;
            case 29: Write((global::WelriMex.Logic.BattleWeekClearResult)value, dest); return;
            case 30: Write((global::WelriMex.Logic.BattleWeekDataRequest)value, dest); return;
            case 31: Write((global::WelriMex.Logic.BattleWeekDataResult)value, dest); return;
            // Keys 32 to 41 hold five pairs with different prefixes: CBTCoupon, CharacterUnlock,
            // CharacterChange, CouponUse and GameLandingUserData. Within the Logic pairs the
            // grouping follows no rule that the dispatch relies on, since every case is matched by
            // its number alone.
            case 32: Write((global::WelriMex.Logic.CBTCouponRequest)value, dest); return;
            case 33: Write((global::WelriMex.Logic.CBTCouponResult)value, dest); return;
            case 34: Write((global::WelriMex.Logic.CharacterUnlockRequest)value, dest); return;
            case 35: Write((global::WelriMex.Logic.CharacterUnlockResult)value, dest); return;
            case 36: Write((global::WelriMex.Logic.CharacterChangeRequest)value, dest); return;
            case 37: Write((global::WelriMex.Logic.CharacterChangeResult)value, dest); return;
            case 38: Write((global::WelriMex.Logic.CouponUseRequest)value, dest); return;
            case 39: Write((global::WelriMex.Logic.CouponUseResult)value, dest); return;
            case 40: Write((global::WelriMex.Logic.GameLandingUserDataRequest)value, dest); return;
            case 41: Write((global::WelriMex.Logic.GameLandingUserDataResult)value, dest); return;
            // Keys 42 to 55 are the seven Dungeon pairs, from DungeonEnter at 42 and 43 to
            // DungeonHelper at 54 and 55. By the pair formula, 42 = 4 + 2 × 19, so DungeonEnter is
            // pair 19 counted from 0, and 55 = 5 + 2 × 25 makes DungeonHelperResult the result of
            // pair 25.
            case 42: Write((global::WelriMex.Logic.DungeonEnterRequest)value, dest); return;
            case 43: Write((global::WelriMex.Logic.DungeonEnterResult)value, dest); return;
            case 44: Write((global::WelriMex.Logic.DungeonClearRequest)value, dest); return;
            case 45: Write((global::WelriMex.Logic.DungeonClearResult)value, dest); return;
            case 46: Write((global::WelriMex.Logic.DungeonClaimTresureBoxRewardRequest)value, dest); return;
            case 47: Write((global::WelriMex.Logic.DungeonClaimTresureBoxRewardResult)value, dest); return;
            case 48: Write((global::WelriMex.Logic.DungeonRespinRequest)value, dest); return;
            case 49: Write((global::WelriMex.Logic.DungeonRespinResult)value, dest); return;
            case 50: Write((global::WelriMex.Logic.DungeonUseClearTicketRequest)value, dest); return;
            case 51: Write((global::WelriMex.Logic.DungeonUseClearTicketResult)value, dest); return;
            case 52: Write((global::WelriMex.Logic.DungeonContinueRequest)value, dest); return;
            case 53: Write((global::WelriMex.Logic.DungeonContinueResult)value, dest); return;
            case 54: Write((global::WelriMex.Logic.DungeonHelperRequest)value, dest); return;
            case 55: Write((global::WelriMex.Logic.DungeonHelperResult)value, dest); return;
            // Keys 56 to 63 are the four Equipment pairs. Each case casts and writes in a single
            // statement. Adding a type therefore takes one new case here and one in Deserialize,
            // each with the same index and type name as the new dictionary entry.
            case 56: Write((global::WelriMex.Logic.EquipmentEnhanceRequest)value, dest); return;
            case 57: Write((global::WelriMex.Logic.EquipmentEnhanceResult)value, dest); return;
            case 58: Write((global::WelriMex.Logic.EquipmentEquipRequest)value, dest); return;
            case 59: Write((global::WelriMex.Logic.EquipmentEquipResult)value, dest); return;
            case 60: Write((global::WelriMex.Logic.EquipmentSellRequest)value, dest); return;
            case 61: Write((global::WelriMex.Logic.EquipmentSellResult)value, dest); return;
            case 62: Write((global::WelriMex.Logic.EquipmentSlotAddRequest)value, dest); return;
            case 63: Write((global::WelriMex.Logic.EquipmentSlotAddResult)value, dest); return;
            // Keys 64 to 69 follow the same even and odd layout, even though these type names end
            // in RequestMessage and ResultMessage. The dispatch looks only at the number, so type
            // names need not follow any scheme.
            case 64: Write((global::WelriMex.Logic.ExploreDataRequestMessage)value, dest); return;
            case 65: Write((global::WelriMex.Logic.ExploreDataResultMessage)value, dest); return;
            case 66: Write((global::WelriMex.Logic.ExploreStartRequestMessage)value, dest); return;
            case 67: Write((global::WelriMex.Logic.ExploreStartResultMessage)value, dest); return;
            case 68: Write((global::WelriMex.Logic.ExploreFinishRequestMessage)value, dest); return;
            case 69: Write((global::WelriMex.Logic.ExploreFinishResultMessage)value, dest); return;
            // Keys 70 to 81 are the six Friend pairs, from FriendSearch at 70 and 71 through
            // FriendRecommend at 80 and 81, each request at the even key.
            case 70: Write((global::WelriMex.Logic.FriendSearchRequest)value, dest); return;
            case 71: Write((global::WelriMex.Logic.FriendSearchResult)value, dest); return;
            case 72: Write((global::WelriMex.Logic.FriendRequestRequest)value, dest); return;
            case 73: Write((global::WelriMex.Logic.FriendRequestResult)value, dest); return;
            case 74: Write((global::WelriMex.Logic.FriendAcceptRequest)value, dest); return;
            case 75: Write((global::WelriMex.Logic.FriendAcceptResult)value, dest); return;
            case 76: Write((global::WelriMex.Logic.FriendDeleteRequest)value, dest); return;
            case 77: Write((global::WelriMex.Logic.FriendDeleteResult)value, dest); return;
            case 78: Write((global::WelriMex.Logic.FriendSendPointRequest)value, dest); return;
            case 79: Write((global::WelriMex.Logic.FriendSendPointResult)value, dest); return;
            case 80: Write((global::WelriMex.Logic.FriendRecommendRequest)value, dest); return;
            case 81: Write((global::WelriMex.Logic.FriendRecommendResult)value, dest); return;
            // Keys 82 to 139 are the 29 Guild pairs, the longest run in the table: 139 − 82 + 1 =
            // 58 entries, two per pair. No case catches exceptions, so an exception from a cast or
            // from a Write call leaves Serialize at once and reaches its caller.
            case 82: Write((global::WelriMex.Logic.GuildCreateRequest)value, dest); return;
            case 83: Write((global::WelriMex.Logic.GuildCreateResult)value, dest); return;
            case 84: Write((global::WelriMex.Logic.GuildDeleteRequest)value, dest); return;
            case 85: Write((global::WelriMex.Logic.GuildDeleteResult)value, dest); return;
            case 86: Write((global::WelriMex.Logic.GuildJoinRequest)value, dest); return;
            case 87: Write((global::WelriMex.Logic.GuildJoinResult)value, dest); return;
            case 88: Write((global::WelriMex.Logic.GuildJoinCancelRequest)value, dest); return;
            case 89: Write((global::WelriMex.Logic.GuildJoinCancelResult)value, dest); return;
            case 90: Write((global::WelriMex.Logic.GuildJoinAcceptRequest)value, dest); return;
            case 91: Write((global::WelriMex.Logic.GuildJoinAcceptResult)value, dest); return;
            case 92: Write((global::WelriMex.Logic.GuildDataRequest)value, dest); return;
            case 93: Write((global::WelriMex.Logic.GuildDataResult)value, dest); return;
            case 94: Write((global::WelriMex.Logic.GuildMemberDataRequest)value, dest); return;
            case 95: Write((global::WelriMex.Logic.GuildMemberDataResult)value, dest); return;
            case 96: Write((global::WelriMex.Logic.GuildAttendanceRequest)value, dest); return;
            case 97: Write((global::WelriMex.Logic.GuildAttendanceResult)value, dest); return;
            case 98: Write((global::WelriMex.Logic.GuildAttendanceRewardRequest)value, dest); return;
            case 99: Write((global::WelriMex.Logic.GuildAttendanceRewardResult)value, dest); return;
            case 100: Write((global::WelriMex.Logic.GuildNoticeDataRequest)value, dest); return;
            case 101: Write((global::WelriMex.Logic.GuildNoticeDataResult)value, dest); return;
            case 102: Write((global::WelriMex.Logic.GuildNoticeRequest)value, dest); return;
            case 103: Write((global::WelriMex.Logic.GuildNoticeResult)value, dest); return;
            case 104: Write((global::WelriMex.Logic.GuildJoinDataRequest)value, dest); return;
            case 105: Write((global::WelriMex.Logic.GuildJoinDataResult)value, dest); return;
            case 106: Write((global::WelriMex.Logic.GuildJoinRequestDataRequest)value, dest); return;
            case 107: Write((global::WelriMex.Logic.GuildJoinRequestDataResult)value, dest); return;
            case 108: Write((global::WelriMex.Logic.GuildNameChangeRequest)value, dest); return;
            case 109: Write((global::WelriMex.Logic.GuildNameChangeResult)value, dest); return;
            case 110: Write((global::WelriMex.Logic.GuildDescChangeRequest)value, dest); return;
            case 111: Write((global::WelriMex.Logic.GuildDeskChangeResult)value, dest); return;
            case 112: Write((global::WelriMex.Logic.GuildEmblemChangeRequest)value, dest); return;
            case 113: Write((global::WelriMex.Logic.GuildEmblemChangeResult)value, dest); return;
            case 114: Write((global::WelriMex.Logic.GuildLeaveRequest)value, dest); return;
            case 115: Write((global::WelriMex.Logic.GuildLeaveResult)value, dest); return;
            case 116: Write((global::WelriMex.Logic.GuildBanRequest)value, dest); return;
            case 117: Write((global::WelriMex.Logic.GuildBanResult)value, dest); return;
            case 118: Write((global::WelriMex.Logic.GuildAdminChangeRequest)value, dest); return;
            case 119: Write((global::WelriMex.Logic.GuildAdminChangeResult)value, dest); return;
            case 120: Write((global::WelriMex.Logic.GuildSubAdminChangeRequest)value, dest); return;
            case 121: Write((global::WelriMex.Logic.GuildSubAdminChangeResult)value, dest); return;
            case 122: Write((global::WelriMex.Logic.GuildSearchRequest)value, dest); return;
            case 123: Write((global::WelriMex.Logic.GuildSearchResult)value, dest); return;
            case 124: Write((global::WelriMex.Logic.GuildRecommendRequest)value, dest); return;
            case 125: Write((global::WelriMex.Logic.GuildRecommendResult)value, dest); return;
            case 126: Write((global::WelriMex.Logic.GuildUserDataRequest)value, dest); return;
            case 127: Write((global::WelriMex.Logic.GuildUserDataResult)value, dest); return;
            case 128: Write((global::WelriMex.Logic.GuildRaidDataRequest)value, dest); return;
            case 129: Write((global::WelriMex.Logic.GuildRaidDataResult)value, dest); return;
            case 130: Write((global::WelriMex.Logic.GuildRaidEnterRequest)value, dest); return;
            case 131: Write((global::WelriMex.Logic.GuildRaidEnterResult)value, dest); return;
            case 132: Write((global::WelriMex.Logic.GuildRaidClearRequest)value, dest); return;
            case 133: Write((global::WelriMex.Logic.GuildRaidClearResult)value, dest); return;
            case 134: Write((global::WelriMex.Logic.GuildRaidRewardRequest)value, dest); return;
            case 135: Write((global::WelriMex.Logic.GuildRaidRewardResult)value, dest); return;
            case 136: Write((global::WelriMex.Logic.GuildRankingRequest)value, dest); return;
            case 137: Write((global::WelriMex.Logic.GuildRankingResult)value, dest); return;
            case 138: Write((global::WelriMex.Logic.GuildRankingRangeRequest)value, dest); return;
            case 139: Write((global::WelriMex.Logic.GuildRankingRangeResult)value, dest); return;
            // Keys 140 to 153 hold two Purchase pairs at 140 to 143, three Item pairs at 144 to
            // 149 and two Mission pairs at 150 to 153. These are seven pairs in all, following the
            // same even and odd layout.
            case 140: Write((global::WelriMex.Logic.PurchaseReadyRequest)value, dest); return;
            case 141: Write((global::WelriMex.Logic.PurchaseReadyResult)value, dest); return;
            case 142: Write((global::WelriMex.Logic.PurchaseValidationRequest)value, dest); return;
            case 143: Write((global::WelriMex.Logic.PurchaseValidationResult)value, dest); return;
            case 144: Write((global::WelriMex.Logic.ItemSellRequest)value, dest); return;
            case 145: Write((global::WelriMex.Logic.ItemSellResult)value, dest); return;
            case 146: Write((global::WelriMex.Logic.ItemUseRequest)value, dest); return;
            case 147: Write((global::WelriMex.Logic.ItemUseResult)value, dest); return;
            case 148: Write((global::WelriMex.Logic.ItemCraftRequest)value, dest); return;
            case 149: Write((global::WelriMex.Logic.ItemCraftResult)value, dest); return;
            case 150: Write((global::WelriMex.Logic.MissionDataRequest)value, dest); return;
            case 151: Write((global::WelriMex.Logic.MissionDataResult)value, dest); return;
            case 152: Write((global::WelriMex.Logic.MissionClearRequest)value, dest); return;
            case 153: Write((global::WelriMex.Logic.MissionClearResult)value, dest); return;
            // Keys 154 to 169 are the eight MonsterCard pairs, from MonsterCardEquip at 154 and
            // 155 to MonsterCardDeckAdd at 168 and 169. They are separate from the MonsterCard
            // types at 241 to 244, which stand singly and have cases of their own.
            case 154: Write((global::WelriMex.Logic.MonsterCardEquipRequest)value, dest); return;
            case 155: Write((global::WelriMex.Logic.MonsterCardEquipResult)value, dest); return;
            case 156: Write((global::WelriMex.Logic.MonsterCardLevelUpRequest)value, dest); return;
            case 157: Write((global::WelriMex.Logic.MonsterCardLevelUpResult)value, dest); return;
            case 158: Write((global::WelriMex.Logic.MonsterCardGradeUpgradeRequest)value, dest); return;
            case 159: Write((global::WelriMex.Logic.MonsterCardGradeUpgradeResult)value, dest); return;
            case 160: Write((global::WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest)value, dest); return;
            case 161: Write((global::WelriMex.Logic.MonsterCardActiveSkillLevelUpResult)value, dest); return;
            case 162: Write((global::WelriMex.Logic.MonsterCardSellRequest)value, dest); return;
            case 163: Write((global::WelriMex.Logic.MonsterCardSellResult)value, dest); return;
            case 164: Write((global::WelriMex.Logic.MonsterCardLockRequest)value, dest); return;
            case 165: Write((global::WelriMex.Logic.MonsterCardLockResult)value, dest); return;
            case 166: Write((global::WelriMex.Logic.MonsterCardSlotAddRequest)value, dest); return;
            case 167: Write((global::WelriMex.Logic.MonsterCardSlotAddResult)value, dest); return;
            case 168: Write((global::WelriMex.Logic.MonsterCardDeckAddRequest)value, dest); return;
            case 169: Write((global::WelriMex.Logic.MonsterCardDeckAddResult)value, dest); return;
            // Keys 170 to 185 hold Platform at 170 to 173, PostBox at 174 to 177, PlayerData at
            // 178 and 179, SocialData at 180 and 181 and Spinboard at 182 to 185. That is eight
            // pairs in all.
            case 170: Write((global::WelriMex.Logic.PlatformChangeRequest)value, dest); return;
            case 171: Write((global::WelriMex.Logic.PlatformChangeResult)value, dest); return;
            case 172: Write((global::WelriMex.Logic.PlatformOverwriteRequest)value, dest); return;
            case 173: Write((global::WelriMex.Logic.PlatformOverwriteResult)value, dest); return;
            case 174: Write((global::WelriMex.Logic.PostBoxReceiveRequest)value, dest); return;
            case 175: Write((global::WelriMex.Logic.PostBoxReceiveResult)value, dest); return;
            case 176: Write((global::WelriMex.Logic.PostBoxDataRequest)value, dest); return;
            case 177: Write((global::WelriMex.Logic.PostBoxDataResult)value, dest); return;
            case 178: Write((global::WelriMex.Logic.PlayerDataRequest)value, dest); return;
            case 179: Write((global::WelriMex.Logic.PlayerDataResult)value, dest); return;
            case 180: Write((global::WelriMex.Logic.SocialDataRequest)value, dest); return;
            case 181: Write((global::WelriMex.Logic.SocialDataResult)value, dest); return;
            case 182: Write((global::WelriMex.Logic.SpinboardUnlockRequest)value, dest); return;
            case 183: Write((global::WelriMex.Logic.SpinboardUnlockResult)value, dest); return;
            case 184: Write((global::WelriMex.Logic.SpinboardEquipRequest)value, dest); return;
            case 185: Write((global::WelriMex.Logic.SpinboardEquipResult)value, dest); return;
            // Keys 186 to 199 are the seven Store pairs, from StoreData at 186 and 187 through
            // StoreSummonStockBuy at 198 and 199.
            case 186: Write((global::WelriMex.Logic.StoreDataRequest)value, dest); return;
            case 187: Write((global::WelriMex.Logic.StoreDataResult)value, dest); return;
            case 188: Write((global::WelriMex.Logic.StoreUpdateRequest)value, dest); return;
            case 189: Write((global::WelriMex.Logic.StoreUpdateResult)value, dest); return;
            case 190: Write((global::WelriMex.Logic.StoreStockBuyRequest)value, dest); return;
            case 191: Write((global::WelriMex.Logic.StoreStockBuyResult)value, dest); return;
            case 192: Write((global::WelriMex.Logic.StoreSlotUnlockRequest)value, dest); return;
            case 193: Write((global::WelriMex.Logic.StoreSlotUnlockResult)value, dest); return;
            case 194: Write((global::WelriMex.Logic.StorePackageDataRequest)value, dest); return;
            case 195: Write((global::WelriMex.Logic.StorePackageDataResult)value, dest); return;
            case 196: Write((global::WelriMex.Logic.StoreSummonDataRequest)value, dest); return;
            case 197: Write((global::WelriMex.Logic.StoreSummonDataResult)value, dest); return;
            case 198: Write((global::WelriMex.Logic.StoreSummonStockBuyRequest)value, dest); return;
            case 199: Write((global::WelriMex.Logic.StoreSummonStockBuyResult)value, dest); return;
            // Keys 200 to 213 close the Logic pairs: three Tutorial pairs, then
            // UserChangeProfileMonsterCard, UserSkillLevelUp and two Vip pairs. Since 213 = 5 + 2
            // × 104, VipBenefitUseResult is the result of pair 104, the last of the 105.
            case 200: Write((global::WelriMex.Logic.TutorialStartRequest)value, dest); return;
            case 201: Write((global::WelriMex.Logic.TutorialStartResult)value, dest); return;
            case 202: Write((global::WelriMex.Logic.TutorialClearRequest)value, dest); return;
            case 203: Write((global::WelriMex.Logic.TutorialClearResult)value, dest); return;
            case 204: Write((global::WelriMex.Logic.TutorialSkipRequest)value, dest); return;
            case 205: Write((global::WelriMex.Logic.TutorialSkipResult)value, dest); return;
            case 206: Write((global::WelriMex.Logic.UserChangeProfileMonsterCardRequest)value, dest); return;
            case 207: Write((global::WelriMex.Logic.UserChangeProfileMonsterCardResult)value, dest); return;
            case 208: Write((global::WelriMex.Logic.UserSkillLevelUpRequest)value, dest); return;
            case 209: Write((global::WelriMex.Logic.UserSkillLevelUpResult)value, dest); return;
            case 210: Write((global::WelriMex.Logic.VipDataRequest)value, dest); return;
            case 211: Write((global::WelriMex.Logic.VipDataResult)value, dest); return;
            case 212: Write((global::WelriMex.Logic.VipBenefitUseRequest)value, dest); return;
            case 213: Write((global::WelriMex.Logic.VipBenefitUseResult)value, dest); return;
            // Indices 214 to 271 hold 58 Logic types that stand singly rather than as request and
            // result pairs, in the same order as in knownTypes. Placing them after the pairs means
            // nothing to the dispatch; only the number each type carries matters.
            case 214: Write((global::WelriMex.Logic.AttendanceInfo)value, dest); return;
            case 215: Write((global::WelriMex.Logic.BattleFieldRaidInfo)value, dest); return;
            case 216: Write((global::WelriMex.Logic.BattleInfiniteInfo)value, dest); return;
            case 217: Write((global::WelriMex.Logic.BuffInfo)value, dest); return;
            case 218: Write((global::WelriMex.Logic.CharacterComboInfo)value, dest); return;
            case 219: Write((global::WelriMex.Logic.CharacterInfo)value, dest); return;
            case 220: Write((global::WelriMex.Logic.CouponGroupUsedInfo)value, dest); return;
            case 221: Write((global::WelriMex.Logic.CouponInfo)value, dest); return;
            case 222: Write((global::WelriMex.Logic.DungeonClearInfo)value, dest); return;
            case 223: Write((global::WelriMex.Logic.DungeonInfo)value, dest); return;
            case 224: Write((global::WelriMex.Logic.EquipmentInfo)value, dest); return;
            case 225: Write((global::WelriMex.Logic.EquipmentAbilityInfo)value, dest); return;
            case 226: Write((global::WelriMex.Logic.ExploreInfo)value, dest); return;
            case 227: Write((global::WelriMex.Logic.FriendInfo)value, dest); return;
            case 228: Write((global::WelriMex.Logic.GuildInfo)value, dest); return;
            case 229: Write((global::WelriMex.Logic.GuildMemberInfo)value, dest); return;
            case 230: Write((global::WelriMex.Logic.GuildNoticeInfo)value, dest); return;
            case 231: Write((global::WelriMex.Logic.GuildJoinInfo)value, dest); return;
            case 232: Write((global::WelriMex.Logic.GuildAttendanceInfo)value, dest); return;
            case 233: Write((global::WelriMex.Logic.GuildRaidInfo)value, dest); return;
            case 234: Write((global::WelriMex.Logic.GuildRaidRewardInfo)value, dest); return;
            case 235: Write((global::WelriMex.Logic.HelperEncdInfo)value, dest); return;
            case 236: Write((global::WelriMex.Logic.HelperInfo)value, dest); return;
            case 237: Write((global::WelriMex.Logic.ItemInfo)value, dest); return;
            case 238: Write((global::WelriMex.Logic.LoginEventInfo)value, dest); return;
            case 239: Write((global::WelriMex.Logic.LoginEventReceiveInfo)value, dest); return;
            case 240: Write((global::WelriMex.Logic.MissionInfo)value, dest); return;
            case 241: Write((global::WelriMex.Logic.MonsterCardCollectionInfo)value, dest); return;
            case 242: Write((global::WelriMex.Logic.MonsterCardCollectionLevelInfo)value, dest); return;
            case 243: Write((global::WelriMex.Logic.MonsterCardDeckInfo)value, dest); return;
            case 244: Write((global::WelriMex.Logic.MonsterCardInfo)value, dest); return;
            // Index 245 is MonsterInfo on its own. KeyValuePair<int, MonsterInfo> is a different
            // type with its own index, 281. Writing a pair therefore takes case 281 and not this
            // one, even though the pair holds a MonsterInfo.
            case 245: Write((global::WelriMex.Logic.MonsterInfo)value, dest); return;
            case 246: Write((global::WelriMex.Logic.PlayerInfo)value, dest); return;
            case 247: Write((global::WelriMex.Logic.PlayerRawInfo)value, dest); return;
            case 248: Write((global::WelriMex.Logic.PackagePurchaseInfo)value, dest); return;
            case 249: Write((global::WelriMex.Logic.PackageInstanceInfo)value, dest); return;
            case 250: Write((global::WelriMex.Logic.PurchaseTransactionInfo)value, dest); return;
            case 251: Write((global::WelriMex.Logic.RankingInfo)value, dest); return;
            case 252: Write((global::WelriMex.Logic.RewardContentInfo)value, dest); return;
            case 253: Write((global::WelriMex.Logic.SpinboardInfo)value, dest); return;
            case 254: Write((global::WelriMex.Logic.StorePackageInfo)value, dest); return;
            case 255: Write((global::WelriMex.Logic.StoreSummonFreeInfo)value, dest); return;
            case 256: Write((global::WelriMex.Logic.StoreSummonInfo)value, dest); return;
            case 257: Write((global::WelriMex.Logic.StoreSummonStockInfo)value, dest); return;
            case 258: Write((global::WelriMex.Logic.TimeEventInfo)value, dest); return;
            case 259: Write((global::WelriMex.Logic.UserSkillInfo)value, dest); return;
            case 260: Write((global::WelriMex.Logic.PostInfo)value, dest); return;
            case 261: Write((global::WelriMex.Logic.RewardBoxInfo)value, dest); return;
            case 262: Write((global::WelriMex.Logic.RewardClaimResultInfo)value, dest); return;
            case 263: Write((global::WelriMex.Logic.RewardInfo)value, dest); return;
            case 264: Write((global::WelriMex.Logic.RewardResultInfo)value, dest); return;
            case 265: Write((global::WelriMex.Logic.StoreInfo)value, dest); return;
            case 266: Write((global::WelriMex.Logic.StockBoxInfo)value, dest); return;
            case 267: Write((global::WelriMex.Logic.StoreStockInfo)value, dest); return;
            case 268: Write((global::WelriMex.Logic.TutorialInfo)value, dest); return;
            case 269: Write((global::WelriMex.Logic.UserBasicInfo)value, dest); return;
            case 270: Write((global::WelriMex.Logic.VipBenefitInfo)value, dest); return;
            case 271: Write((global::WelriMex.Logic.WaveInfo)value, dest); return;
            // Indices 272 to 280 hold the nine Auth types, the last group before the pair at 281.
            // PlatformAuthenticationData at 277 and the three authentication types after it each
            // have their own case. The key the caller passes, not the object's type, picks which
            // of their overloads runs.
            case 272: Write((global::WelriMex.Auth.RequestAuthenticationData)value, dest); return;
            case 273: Write((global::WelriMex.Auth.JoinRequestData)value, dest); return;
            case 274: Write((global::WelriMex.Auth.JoinResultData)value, dest); return;
            case 275: Write((global::WelriMex.Auth.LoginRequest)value, dest); return;
            case 276: Write((global::WelriMex.Auth.LoginResult)value, dest); return;
            case 277: Write((global::WelriMex.Auth.PlatformAuthenticationData)value, dest); return;
            case 278: Write((global::WelriMex.Auth.DcAuthenticationData)value, dest); return;
            case 279: Write((global::WelriMex.Auth.GoogleAuthenticationData)value, dest); return;
            case 280: Write((global::WelriMex.Auth.FacebookAuthenticationData)value, dest); return;
            // The pair arrives boxed, and this cast unboxes it, handing Write a copy of the pair.
            // Unboxing needs a non-null box of exactly KeyValuePair<int, MonsterInfo>. A null
            // value throws NullReferenceException, and any other boxed type, even
            // KeyValuePair<int, object>, throws InvalidCastException. Deserialize sends index 281
            // through _281, which accepts null, but this write case has no such step, so callers
            // must pass a real pair.
            case 281: Write((global::System.Collections.Generic.KeyValuePair<int, global::WelriMex.Logic.MonsterInfo>)value, dest); return;
        }
    }

    /// <summary>
    /// Reads one object of the type registered at key from source and returns it as object. For
    /// every index except 281, value is cast to the listed type and passed on to the Read overload
    /// for that type, and whatever Read returns becomes the result. A key with no case skips all
    /// reading and yields null.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        // Each case returns the result of its Read call directly, so only a key outside 0 to 281
        // reaches the code after the switch. As in Serialize, the labels run from 0 to 281 without
        // gaps and match knownTypes index for index.
        switch (key)
        {
            // Keys 0 to 3 read the four Network types. The method returns object, so a reference
            // returned by Read passes through as it is, while a value-type result is boxed on the
            // way out.
            case 0: return Read((global::WelriMex.Network.MessagePacket)value, source);
            case 1: return Read((global::WelriMex.Network.Request)value, source);
            case 2: return Read((global::WelriMex.Network.RequestResult)value, source);
            case 3: return Read((global::WelriMex.Network.RequestMetadata)value, source);
            // Keys 4 to 213 read the Logic pairs, and the key's parity in that range decides which
            // side of a pair is read. The even key 4 runs the Read for AttendanceRewardRequest,
            // and the odd key 5 right after it runs the Read for AttendanceRewardResult.
            case 4: return Read((global::WelriMex.Logic.AttendanceRewardRequest)value, source);
            // Worked trace: key 5 casts value to AttendanceRewardResult and calls the Read for
            // that type with source. Because the cast is an argument, it runs before Read is
            // entered. If value holds an object that is neither that type nor derived from it, the
            // cast throws InvalidCastException and this method takes nothing from source.
            case 5: return Read((global::WelriMex.Logic.AttendanceRewardResult)value, source);
            case 6: return Read((global::WelriMex.Logic.BattleDayOfWeekEnterRequest)value, source);
            case 7: return Read((global::WelriMex.Logic.BattleDayOfWeekEnterResult)value, source);
            case 8: return Read((global::WelriMex.Logic.BattleDayOfWeekClearRequest)value, source);
            case 9: return Read((global::WelriMex.Logic.BattleDayOfWeekClearResult)value, source);
            case 10: return Read((global::WelriMex.Logic.BattleFieldRaidEnterRequest)value, source);
            case 11: return Read((global::WelriMex.Logic.BattleFieldRaidEnterResult)value, source);
            case 12: return Read((global::WelriMex.Logic.BattleFieldRaidClearRequest)value, source);
            case 13: return Read((global::WelriMex.Logic.BattleFieldRaidClearResult)value, source);
            case 14: return Read((global::WelriMex.Logic.BattleFieldRaidDataRequest)value, source);
            case 15: return Read((global::WelriMex.Logic.BattleFieldRaidDataResult)value, source);
            case 16: return Read((global::WelriMex.Logic.BattleInfiniteDataRequest)value, source);
            case 17: return Read((global::WelriMex.Logic.BattleInfiniteDataResult)value, source);
            case 18: return Read((global::WelriMex.Logic.BattleInfiniteRankingRequest)value, source);
            case 19: return Read((global::WelriMex.Logic.BattleInfiniteRankingResult)value, source);
            case 20: return Read((global::WelriMex.Logic.BattleInfiniteUserRankingRequest)value, source);
            case 21: return Read((global::WelriMex.Logic.BattleInfiniteUserRankingResult)value, source);
            case 22: return Read((global::WelriMex.Logic.BattleInfiniteEnterRequest)value, source);
            case 23: return Read((global::WelriMex.Logic.BattleInfiniteEnterResult)value, source);
            case 24: return Read((global::WelriMex.Logic.BattleInfiniteClearRequest)value, source);
            case 25: return Read((global::WelriMex.Logic.BattleInfiniteClearResult)value, source);
            case 26: return Read((global::WelriMex.Logic.BattleWeekEnterRequest)value, source);
            case 27: return Read((global::WelriMex.Logic.BattleWeekEnterResult)value, source);
            case 28: return Read((global::WelriMex.Logic.BattleWeekClearRequest)value, source);
            case 29: return Read((global::WelriMex.Logic.BattleWeekClearResult)value, source);
            case 30: return Read((global::WelriMex.Logic.BattleWeekDataRequest)value, source);
            case 31: return Read((global::WelriMex.Logic.BattleWeekDataResult)value, source);
            case 32: return Read((global::WelriMex.Logic.CBTCouponRequest)value, source);
            case 33: return Read((global::WelriMex.Logic.CBTCouponResult)value, source);
            case 34: return Read((global::WelriMex.Logic.CharacterUnlockRequest)value, source);
            case 35: return Read((global::WelriMex.Logic.CharacterUnlockResult)value, source);
            case 36: return Read((global::WelriMex.Logic.CharacterChangeRequest)value, source);
            case 37: return Read((global::WelriMex.Logic.CharacterChangeResult)value, source);
            case 38: return Read((global::WelriMex.Logic.CouponUseRequest)value, source);
            case 39: return Read((global::WelriMex.Logic.CouponUseResult)value, source);
            case 40: return Read((global::WelriMex.Logic.GameLandingUserDataRequest)value, source);
            case 41: return Read((global::WelriMex.Logic.GameLandingUserDataResult)value, source);
            case 42: return Read((global::WelriMex.Logic.DungeonEnterRequest)value, source);
            case 43: return Read((global::WelriMex.Logic.DungeonEnterResult)value, source);
            case 44: return Read((global::WelriMex.Logic.DungeonClearRequest)value, source);
            case 45: return Read((global::WelriMex.Logic.DungeonClearResult)value, source);
            case 46: return Read((global::WelriMex.Logic.DungeonClaimTresureBoxRewardRequest)value, source);
            case 47: return Read((global::WelriMex.Logic.DungeonClaimTresureBoxRewardResult)value, source);
            case 48: return Read((global::WelriMex.Logic.DungeonRespinRequest)value, source);
            case 49: return Read((global::WelriMex.Logic.DungeonRespinResult)value, source);
            case 50: return Read((global::WelriMex.Logic.DungeonUseClearTicketRequest)value, source);
            case 51: return Read((global::WelriMex.Logic.DungeonUseClearTicketResult)value, source);
            case 52: return Read((global::WelriMex.Logic.DungeonContinueRequest)value, source);
            case 53: return Read((global::WelriMex.Logic.DungeonContinueResult)value, source);
            case 54: return Read((global::WelriMex.Logic.DungeonHelperRequest)value, source);
            case 55: return Read((global::WelriMex.Logic.DungeonHelperResult)value, source);
            case 56: return Read((global::WelriMex.Logic.EquipmentEnhanceRequest)value, source);
            case 57: return Read((global::WelriMex.Logic.EquipmentEnhanceResult)value, source);
            case 58: return Read((global::WelriMex.Logic.EquipmentEquipRequest)value, source);
            case 59: return Read((global::WelriMex.Logic.EquipmentEquipResult)value, source);
            case 60: return Read((global::WelriMex.Logic.EquipmentSellRequest)value, source);
            case 61: return Read((global::WelriMex.Logic.EquipmentSellResult)value, source);
            case 62: return Read((global::WelriMex.Logic.EquipmentSlotAddRequest)value, source);
            case 63: return Read((global::WelriMex.Logic.EquipmentSlotAddResult)value, source);
            case 64: return Read((global::WelriMex.Logic.ExploreDataRequestMessage)value, source);
            case 65: return Read((global::WelriMex.Logic.ExploreDataResultMessage)value, source);
            case 66: return Read((global::WelriMex.Logic.ExploreStartRequestMessage)value, source);
            case 67: return Read((global::WelriMex.Logic.ExploreStartResultMessage)value, source);
            case 68: return Read((global::WelriMex.Logic.ExploreFinishRequestMessage)value, source);
            case 69: return Read((global::WelriMex.Logic.ExploreFinishResultMessage)value, source);
            // Keys 70 to 81 read the six Friend pairs. The key alone decides which Read runs;
            // nothing here looks at source to check that its contents belong to that type, so the
            // caller must supply the index that matches the data.
            case 70: return Read((global::WelriMex.Logic.FriendSearchRequest)value, source);
            case 71: return Read((global::WelriMex.Logic.FriendSearchResult)value, source);
            case 72: return Read((global::WelriMex.Logic.FriendRequestRequest)value, source);
            case 73: return Read((global::WelriMex.Logic.FriendRequestResult)value, source);
            case 74: return Read((global::WelriMex.Logic.FriendAcceptRequest)value, source);
            case 75: return Read((global::WelriMex.Logic.FriendAcceptResult)value, source);
            case 76: return Read((global::WelriMex.Logic.FriendDeleteRequest)value, source);
            case 77: return Read((global::WelriMex.Logic.FriendDeleteResult)value, source);
            case 78: return Read((global::WelriMex.Logic.FriendSendPointRequest)value, source);
            case 79: return Read((global::WelriMex.Logic.FriendSendPointResult)value, source);
            case 80: return Read((global::WelriMex.Logic.FriendRecommendRequest)value, source);
            case 81: return Read((global::WelriMex.Logic.FriendRecommendResult)value, source);
            // Keys 82 to 139 read the 29 Guild pairs. For any pair key k from 4 to 213, (k − 4) /
            // 2 in integer division gives the pair number, and k mod 2 tells a request (0) from a
            // result (1). Key 107, for example, gives pair 51 and a result:
            // GuildJoinRequestDataResult, whose request sits at 106.
            case 82: return Read((global::WelriMex.Logic.GuildCreateRequest)value, source);
            case 83: return Read((global::WelriMex.Logic.GuildCreateResult)value, source);
            case 84: return Read((global::WelriMex.Logic.GuildDeleteRequest)value, source);
            case 85: return Read((global::WelriMex.Logic.GuildDeleteResult)value, source);
            case 86: return Read((global::WelriMex.Logic.GuildJoinRequest)value, source);
            case 87: return Read((global::WelriMex.Logic.GuildJoinResult)value, source);
            case 88: return Read((global::WelriMex.Logic.GuildJoinCancelRequest)value, source);
            case 89: return Read((global::WelriMex.Logic.GuildJoinCancelResult)value, source);
            case 90: return Read((global::WelriMex.Logic.GuildJoinAcceptRequest)value, source);
            case 91: return Read((global::WelriMex.Logic.GuildJoinAcceptResult)value, source);
            case 92: return Read((global::WelriMex.Logic.GuildDataRequest)value, source);
            case 93: return Read((global::WelriMex.Logic.GuildDataResult)value, source);
            case 94: return Read((global::WelriMex.Logic.GuildMemberDataRequest)value, source);
            case 95: return Read((global::WelriMex.Logic.GuildMemberDataResult)value, source);
            case 96: return Read((global::WelriMex.Logic.GuildAttendanceRequest)value, source);
            case 97: return Read((global::WelriMex.Logic.GuildAttendanceResult)value, source);
            case 98: return Read((global::WelriMex.Logic.GuildAttendanceRewardRequest)value, source);
            case 99: return Read((global::WelriMex.Logic.GuildAttendanceRewardResult)value, source);
            case 100: return Read((global::WelriMex.Logic.GuildNoticeDataRequest)value, source);
            case 101: return Read((global::WelriMex.Logic.GuildNoticeDataResult)value, source);
            case 102: return Read((global::WelriMex.Logic.GuildNoticeRequest)value, source);
            case 103: return Read((global::WelriMex.Logic.GuildNoticeResult)value, source);
            case 104: return Read((global::WelriMex.Logic.GuildJoinDataRequest)value, source);
            case 105: return Read((global::WelriMex.Logic.GuildJoinDataResult)value, source);
            case 106: return Read((global::WelriMex.Logic.GuildJoinRequestDataRequest)value, source);
            case 107: return Read((global::WelriMex.Logic.GuildJoinRequestDataResult)value, source);
            case 108: return Read((global::WelriMex.Logic.GuildNameChangeRequest)value, source);
            case 109: return Read((global::WelriMex.Logic.GuildNameChangeResult)value, source);
            case 110: return Read((global::WelriMex.Logic.GuildDescChangeRequest)value, source);
            case 111: return Read((global::WelriMex.Logic.GuildDeskChangeResult)value, source);
            case 112: return Read((global::WelriMex.Logic.GuildEmblemChangeRequest)value, source);
            case 113: return Read((global::WelriMex.Logic.GuildEmblemChangeResult)value, source);
            case 114: return Read((global::WelriMex.Logic.GuildLeaveRequest)value, source);
            case 115: return Read((global::WelriMex.Logic.GuildLeaveResult)value, source);
            case 116: return Read((global::WelriMex.Logic.GuildBanRequest)value, source);
            case 117: return Read((global::WelriMex.Logic.GuildBanResult)value, source);
            case 118: return Read((global::WelriMex.Logic.GuildAdminChangeRequest)value, source);
            case 119: return Read((global::WelriMex.Logic.GuildAdminChangeResult)value, source);
            case 120: return Read((global::WelriMex.Logic.GuildSubAdminChangeRequest)value, source);
            case 121: return Read((global::WelriMex.Logic.GuildSubAdminChangeResult)value, source);
            case 122: return Read((global::WelriMex.Logic.GuildSearchRequest)value, source);
            case 123: return Read((global::WelriMex.Logic.GuildSearchResult)value, source);
            case 124: return Read((global::WelriMex.Logic.GuildRecommendRequest)value, source);
            case 125: return Read((global::WelriMex.Logic.GuildRecommendResult)value, source);
            case 126: return Read((global::WelriMex.Logic.GuildUserDataRequest)value, source);
            case 127: return Read((global::WelriMex.Logic.GuildUserDataResult)value, source);
            // No case on the read side catches exceptions either. An exception from a cast or from
            // a Read call leaves Deserialize at once and reaches its caller, and no value is
            // returned.
            case 128: return Read((global::WelriMex.Logic.GuildRaidDataRequest)value, source);
            case 129: return Read((global::WelriMex.Logic.GuildRaidDataResult)value, source);
            case 130: return Read((global::WelriMex.Logic.GuildRaidEnterRequest)value, source);
            case 131: return Read((global::WelriMex.Logic.GuildRaidEnterResult)value, source);
            case 132: return Read((global::WelriMex.Logic.GuildRaidClearRequest)value, source);
            case 133: return Read((global::WelriMex.Logic.GuildRaidClearResult)value, source);
            case 134: return Read((global::WelriMex.Logic.GuildRaidRewardRequest)value, source);
            case 135: return Read((global::WelriMex.Logic.GuildRaidRewardResult)value, source);
            case 136: return Read((global::WelriMex.Logic.GuildRankingRequest)value, source);
            case 137: return Read((global::WelriMex.Logic.GuildRankingResult)value, source);
            case 138: return Read((global::WelriMex.Logic.GuildRankingRangeRequest)value, source);
            case 139: return Read((global::WelriMex.Logic.GuildRankingRangeResult)value, source);
            case 140: return Read((global::WelriMex.Logic.PurchaseReadyRequest)value, source);
            case 141: return Read((global::WelriMex.Logic.PurchaseReadyResult)value, source);
            case 142: return Read((global::WelriMex.Logic.PurchaseValidationRequest)value, source);
            case 143: return Read((global::WelriMex.Logic.PurchaseValidationResult)value, source);
            case 144: return Read((global::WelriMex.Logic.ItemSellRequest)value, source);
            case 145: return Read((global::WelriMex.Logic.ItemSellResult)value, source);
            case 146: return Read((global::WelriMex.Logic.ItemUseRequest)value, source);
            case 147: return Read((global::WelriMex.Logic.ItemUseResult)value, source);
            case 148: return Read((global::WelriMex.Logic.ItemCraftRequest)value, source);
            case 149: return Read((global::WelriMex.Logic.ItemCraftResult)value, source);
            case 150: return Read((global::WelriMex.Logic.MissionDataRequest)value, source);
            case 151: return Read((global::WelriMex.Logic.MissionDataResult)value, source);
            case 152: return Read((global::WelriMex.Logic.MissionClearRequest)value, source);
            case 153: return Read((global::WelriMex.Logic.MissionClearResult)value, source);
            case 154: return Read((global::WelriMex.Logic.MonsterCardEquipRequest)value, source);
            case 155: return Read((global::WelriMex.Logic.MonsterCardEquipResult)value, source);
            case 156: return Read((global::WelriMex.Logic.MonsterCardLevelUpRequest)value, source);
            case 157: return Read((global::WelriMex.Logic.MonsterCardLevelUpResult)value, source);
            case 158: return Read((global::WelriMex.Logic.MonsterCardGradeUpgradeRequest)value, source);
            case 159: return Read((global::WelriMex.Logic.MonsterCardGradeUpgradeResult)value, source);
            case 160: return Read((global::WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest)value, source);
            case 161: return Read((global::WelriMex.Logic.MonsterCardActiveSkillLevelUpResult)value, source);
            case 162: return Read((global::WelriMex.Logic.MonsterCardSellRequest)value, source);
            case 163: return Read((global::WelriMex.Logic.MonsterCardSellResult)value, source);
            case 164: return Read((global::WelriMex.Logic.MonsterCardLockRequest)value, source);
            case 165: return Read((global::WelriMex.Logic.MonsterCardLockResult)value, source);
            case 166: return Read((global::WelriMex.Logic.MonsterCardSlotAddRequest)value, source);
            case 167: return Read((global::WelriMex.Logic.MonsterCardSlotAddResult)value, source);
            case 168: return Read((global::WelriMex.Logic.MonsterCardDeckAddRequest)value, source);
            case 169: return Read((global::WelriMex.Logic.MonsterCardDeckAddResult)value, source);
            case 170: return Read((global::WelriMex.Logic.PlatformChangeRequest)value, source);
            case 171: return Read((global::WelriMex.Logic.PlatformChangeResult)value, source);
            case 172: return Read((global::WelriMex.Logic.PlatformOverwriteRequest)value, source);
            case 173: return Read((global::WelriMex.Logic.PlatformOverwriteResult)value, source);
            case 174: return Read((global::WelriMex.Logic.PostBoxReceiveRequest)value, source);
            case 175: return Read((global::WelriMex.Logic.PostBoxReceiveResult)value, source);
            case 176: return Read((global::WelriMex.Logic.PostBoxDataRequest)value, source);
            case 177: return Read((global::WelriMex.Logic.PostBoxDataResult)value, source);
            case 178: return Read((global::WelriMex.Logic.PlayerDataRequest)value, source);
            case 179: return Read((global::WelriMex.Logic.PlayerDataResult)value, source);
            case 180: return Read((global::WelriMex.Logic.SocialDataRequest)value, source);
            case 181: return Read((global::WelriMex.Logic.SocialDataResult)value, source);
            case 182: return Read((global::WelriMex.Logic.SpinboardUnlockRequest)value, source);
            case 183: return Read((global::WelriMex.Logic.SpinboardUnlockResult)value, source);
            case 184: return Read((global::WelriMex.Logic.SpinboardEquipRequest)value, source);
            case 185: return Read((global::WelriMex.Logic.SpinboardEquipResult)value, source);
            case 186: return Read((global::WelriMex.Logic.StoreDataRequest)value, source);
            case 187: return Read((global::WelriMex.Logic.StoreDataResult)value, source);
            case 188: return Read((global::WelriMex.Logic.StoreUpdateRequest)value, source);
            case 189: return Read((global::WelriMex.Logic.StoreUpdateResult)value, source);
            case 190: return Read((global::WelriMex.Logic.StoreStockBuyRequest)value, source);
            case 191: return Read((global::WelriMex.Logic.StoreStockBuyResult)value, source);
            case 192: return Read((global::WelriMex.Logic.StoreSlotUnlockRequest)value, source);
            case 193: return Read((global::WelriMex.Logic.StoreSlotUnlockResult)value, source);
            case 194: return Read((global::WelriMex.Logic.StorePackageDataRequest)value, source);
            case 195: return Read((global::WelriMex.Logic.StorePackageDataResult)value, source);
            case 196: return Read((global::WelriMex.Logic.StoreSummonDataRequest)value, source);
            case 197: return Read((global::WelriMex.Logic.StoreSummonDataResult)value, source);
            case 198: return Read((global::WelriMex.Logic.StoreSummonStockBuyRequest)value, source);
            case 199: return Read((global::WelriMex.Logic.StoreSummonStockBuyResult)value, source);
            case 200: return Read((global::WelriMex.Logic.TutorialStartRequest)value, source);
            case 201: return Read((global::WelriMex.Logic.TutorialStartResult)value, source);
            case 202: return Read((global::WelriMex.Logic.TutorialClearRequest)value, source);
            case 203: return Read((global::WelriMex.Logic.TutorialClearResult)value, source);
            case 204: return Read((global::WelriMex.Logic.TutorialSkipRequest)value, source);
            case 205: return Read((global::WelriMex.Logic.TutorialSkipResult)value, source);
            case 206: return Read((global::WelriMex.Logic.UserChangeProfileMonsterCardRequest)value, source);
            case 207: return Read((global::WelriMex.Logic.UserChangeProfileMonsterCardResult)value, source);
            case 208: return Read((global::WelriMex.Logic.UserSkillLevelUpRequest)value, source);
            case 209: return Read((global::WelriMex.Logic.UserSkillLevelUpResult)value, source);
            case 210: return Read((global::WelriMex.Logic.VipDataRequest)value, source);
            case 211: return Read((global::WelriMex.Logic.VipDataResult)value, source);
            case 212: return Read((global::WelriMex.Logic.VipBenefitUseRequest)value, source);
            case 213: return Read((global::WelriMex.Logic.VipBenefitUseResult)value, source);
            // Keys 214 to 271 read the single Logic types. Their place after the last pair, 213,
            // comes only from the dictionary order. A new single type can take any free index, as
            // long as the dictionary and both switches agree on it.
            case 214: return Read((global::WelriMex.Logic.AttendanceInfo)value, source);
            case 215: return Read((global::WelriMex.Logic.BattleFieldRaidInfo)value, source);
            case 216: return Read((global::WelriMex.Logic.BattleInfiniteInfo)value, source);
            case 217: return Read((global::WelriMex.Logic.BuffInfo)value, source);
            case 218: return Read((global::WelriMex.Logic.CharacterComboInfo)value, source);
            case 219: return Read((global::WelriMex.Logic.CharacterInfo)value, source);
            case 220: return Read((global::WelriMex.Logic.CouponGroupUsedInfo)value, source);
            case 221: return Read((global::WelriMex.Logic.CouponInfo)value, source);
            case 222: return Read((global::WelriMex.Logic.DungeonClearInfo)value, source);
            case 223: return Read((global::WelriMex.Logic.DungeonInfo)value, source);
            case 224: return Read((global::WelriMex.Logic.EquipmentInfo)value, source);
            case 225: return Read((global::WelriMex.Logic.EquipmentAbilityInfo)value, source);
            case 226: return Read((global::WelriMex.Logic.ExploreInfo)value, source);
            case 227: return Read((global::WelriMex.Logic.FriendInfo)value, source);
            case 228: return Read((global::WelriMex.Logic.GuildInfo)value, source);
            case 229: return Read((global::WelriMex.Logic.GuildMemberInfo)value, source);
            case 230: return Read((global::WelriMex.Logic.GuildNoticeInfo)value, source);
            case 231: return Read((global::WelriMex.Logic.GuildJoinInfo)value, source);
            case 232: return Read((global::WelriMex.Logic.GuildAttendanceInfo)value, source);
            case 233: return Read((global::WelriMex.Logic.GuildRaidInfo)value, source);
            case 234: return Read((global::WelriMex.Logic.GuildRaidRewardInfo)value, source);
            case 235: return Read((global::WelriMex.Logic.HelperEncdInfo)value, source);
            case 236: return Read((global::WelriMex.Logic.HelperInfo)value, source);
            case 237: return Read((global::WelriMex.Logic.ItemInfo)value, source);
            case 238: return Read((global::WelriMex.Logic.LoginEventInfo)value, source);
            case 239: return Read((global::WelriMex.Logic.LoginEventReceiveInfo)value, source);
            case 240: return Read((global::WelriMex.Logic.MissionInfo)value, source);
            case 241: return Read((global::WelriMex.Logic.MonsterCardCollectionInfo)value, source);
            case 242: return Read((global::WelriMex.Logic.MonsterCardCollectionLevelInfo)value, source);
            case 243: return Read((global::WelriMex.Logic.MonsterCardDeckInfo)value, source);
            case 244: return Read((global::WelriMex.Logic.MonsterCardInfo)value, source);
            // Key 245 reads a MonsterInfo on its own, while KeyValuePair<int, MonsterInfo> is read
            // through 281. The key therefore decides whether a lone MonsterInfo or a pair comes
            // back.
            case 245: return Read((global::WelriMex.Logic.MonsterInfo)value, source);
            case 246: return Read((global::WelriMex.Logic.PlayerInfo)value, source);
            case 247: return Read((global::WelriMex.Logic.PlayerRawInfo)value, source);
            case 248: return Read((global::WelriMex.Logic.PackagePurchaseInfo)value, source);
            case 249: return Read((global::WelriMex.Logic.PackageInstanceInfo)value, source);
            case 250: return Read((global::WelriMex.Logic.PurchaseTransactionInfo)value, source);
            case 251: return Read((global::WelriMex.Logic.RankingInfo)value, source);
            case 252: return Read((global::WelriMex.Logic.RewardContentInfo)value, source);
            case 253: return Read((global::WelriMex.Logic.SpinboardInfo)value, source);
            case 254: return Read((global::WelriMex.Logic.StorePackageInfo)value, source);
            case 255: return Read((global::WelriMex.Logic.StoreSummonFreeInfo)value, source);
            case 256: return Read((global::WelriMex.Logic.StoreSummonInfo)value, source);
            case 257: return Read((global::WelriMex.Logic.StoreSummonStockInfo)value, source);
            case 258: return Read((global::WelriMex.Logic.TimeEventInfo)value, source);
            case 259: return Read((global::WelriMex.Logic.UserSkillInfo)value, source);
            case 260: return Read((global::WelriMex.Logic.PostInfo)value, source);
            case 261: return Read((global::WelriMex.Logic.RewardBoxInfo)value, source);
            case 262: return Read((global::WelriMex.Logic.RewardClaimResultInfo)value, source);
            case 263: return Read((global::WelriMex.Logic.RewardInfo)value, source);
            case 264: return Read((global::WelriMex.Logic.RewardResultInfo)value, source);
            case 265: return Read((global::WelriMex.Logic.StoreInfo)value, source);
            case 266: return Read((global::WelriMex.Logic.StockBoxInfo)value, source);
            case 267: return Read((global::WelriMex.Logic.StoreStockInfo)value, source);
            case 268: return Read((global::WelriMex.Logic.TutorialInfo)value, source);
            case 269: return Read((global::WelriMex.Logic.UserBasicInfo)value, source);
            case 270: return Read((global::WelriMex.Logic.VipBenefitInfo)value, source);
            case 271: return Read((global::WelriMex.Logic.WaveInfo)value, source);
            // Keys 272 to 280 read the nine Auth types (280 − 272 + 1 = 9). After this range only
            // 281 remains, so 280 is the last key that reads through an inline cast.
            case 272: return Read((global::WelriMex.Auth.RequestAuthenticationData)value, source);
            case 273: return Read((global::WelriMex.Auth.JoinRequestData)value, source);
            case 274: return Read((global::WelriMex.Auth.JoinResultData)value, source);
            case 275: return Read((global::WelriMex.Auth.LoginRequest)value, source);
            case 276: return Read((global::WelriMex.Auth.LoginResult)value, source);
            case 277: return Read((global::WelriMex.Auth.PlatformAuthenticationData)value, source);
            case 278: return Read((global::WelriMex.Auth.DcAuthenticationData)value, source);
            case 279: return Read((global::WelriMex.Auth.GoogleAuthenticationData)value, source);
            case 280: return Read((global::WelriMex.Auth.FacebookAuthenticationData)value, source);
            // Index 281 is the only read that goes through a helper instead of an inline cast. A
            // direct unboxing cast here would throw NullReferenceException when no existing pair
            // is passed. The helper handles that case, so this case stays a single call.
            case 281: return _281(value, source);
        }
        // Reached only when no case matched, for example key 282 or -1. An unknown key ends in
        // null rather than an exception, and this method reads nothing from source in that case.
        return null;
    }
}
#pragma warning restore 1591, 0612
