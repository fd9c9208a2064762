/// <summary>
/// Declares the game's shared value sets as enums: screen identifiers, combat and skill options,
/// slot symbols, buffs, rewards, currencies, stores, missions and languages. It also declares a
/// parameterless callback delegate and interfaces shaped after Google Play services result and
/// player-stats calls. None of these types carry logic; they only give names to integers, or
/// declare signatures for other code to implement. Many enums reserve 0 as an invalid or none
/// entry, so a field left at its default value of 0 reads as unset rather than as a real choice.
/// Several enums number their members in blocks of ten or a hundred, so the tens or hundreds digit
/// groups related members and gaps between blocks are expected.
/// </summary>
public enum UIType
{
	kInvalid = 0,
	kMain = 1,
	kTower = 2,
	kPostBox = 3,
	kInGame = 4,
	kResult = 5,
	kUserInformation = 6,
	kAdventureGuild = 7,
	kInventory = 8,
	kLogin = 9,
	kEquipView = 10,
	kCharacterInfo = 11,
	kCraftItem = 12,
	kCave = 13,
	kShop = 14,
	kMission = 15,
	kMonsterCard = 16,
	kFriend = 17,
	kGuild = 18,
	kCurrencyShop = 19,
	kRank = 20,
	kHouse = 21,
	kStoryMission = 22,
	kCurrency = 23,
	kMonsterGacha = 24,
	kBlackMarket = 25,
	kMonsterCardDeck = 26,
	kMonsterCardBook = 27,
	kMonsterCardDetail = 28,
	kMonsterCardGradeUp = 29,
	kMonsterCardGrowUp = 30,
	kSelectFriendCard = 31,
	kOtherMonsterCardInformation = 32,
	kInfiniteDungeon = 33,
	kFieldRaid = 34,
	kDayOfWeekDungeon = 35,
	kEquipInfo = 36,
	kEquipmentLevelUp = 37,
	kEquipEquipment = 38,
	kWeekDungeon = 39,
	kSpinboardInformation = 40,
	kSpinboardLevelUp = 41,
	kSellMonsterCard = 42,
	kGachaResultView = 43,
	kPackageShop = 44,
	kChat = 45,
	kSellEquipment = 46
}
/// <summary>
/// A method or lambda with no parameters and no return value matches this delegate type.
/// </summary>
public delegate void VoidCallback();
namespace Assets.SimpleAndroidNotifications
{
	/// <summary>
	/// The members get implicit values 0 to 5 in declared order, so inserting a member in the
	/// middle shifts the value of every later one.
	/// </summary>
	public enum NotificationIcon
	{
		Bell, 
		Clock, 
		Event, 
		Heart, 
		Message, 
		Star
	}
}
namespace CodeStage.AdvancedFPSCounter
{
	/// <summary>
	/// The enum is backed by a byte, so each value takes one byte in a field or array; Normal,
	/// Warning and Critical are 0, 1 and 2.
	/// </summary>
	public enum FPSLevel : byte
	{
		Normal, 
		Warning, 
		Critical
	}
	/// <summary>
	/// This is also backed by a byte; Disabled is 0, so a zeroed field means Disabled.
	/// </summary>
	public enum OperationMode : byte
	{
		Disabled, 
		Background, 
		Normal
	}
}
namespace CodeStage.AdvancedFPSCounter.Labels
{
	/// <summary>
	/// This is also byte-backed; the six anchors run from 0 (UpperLeft) to 5 (LowerCenter) in
	/// declared order.
	/// </summary>
	public enum LabelAnchor : byte
	{
		UpperLeft, 
		UpperRight, 
		LowerLeft, 
		LowerRight, 
		UpperCenter, 
		LowerCenter
	}
}
namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Every result type exposes its Status through getStatus, and ResultCallback depends on that.
	/// </summary>
	public interface Result
	{
		Status getStatus();
	}
	/// <summary>
	/// R is constrained to Result, so an onResult implementation can call getStatus on the value it
	/// receives without a cast.
	/// </summary>
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R arg_Result_1);
	}
}
namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// The interface declares only getters, so code holding it can read these statistics but cannot
	/// change them through it.
	/// </summary>
	public interface PlayerStats
	{
		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
		float getSpendProbability();
		float getHighSpenderProbability();
		float getTotalSpendNext28Days();
	}
	public interface Stats
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
	/// <summary>
	/// This extends Result, so a loaded stats result carries both a Status and the PlayerStats
	/// returned by getPlayerStats.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
namespace WelriMex.Logic
{
	public enum AttendanceType
	{
		kInvalid, 
		kRepeat, 
		kOnce
	}
	/// <summary>
	/// Values are grouped by hundreds: 101 to 103 are monster card stats, 201 to 205 are story
	/// dungeon bonuses, 301 is energy recovery and 401 is VIP. Each value matches
	/// ConditionEffectType member for member, so casting through int pairs them up; for example,
	/// 203 is kStoryDungeonGoldDropIncrease here and StoryModeReward_Gold there.
	/// </summary>
	public enum BuffEffectType
	{
		kInvalid = 0,
		kMonsterCardExpIncrease = 101,
		kMonsterCardAttackIncrease = 102,
		kMonsterCardMaxHpIncrease = 103,
		kStoryDungeonPlayerExpIncrease = 201,
		kStoryDungeonCharacterExpIncrease = 202,
		kStoryDungeonGoldDropIncrease = 203,
		kStoryDungeonEquipmentDropIncrease = 204,
		kStoryDungeonMonsterCardDropIncrease = 205,
		kCurrencyRecoverEnergy = 301,
		kVipEffect = 401
	}
	public enum BuffGroupType
	{
		kInvalid, 
		kUser, 
		kGuild, 
		kGlobal
	}
	public enum BuffPositionType
	{
		kInvalid, 
		kPlayerBuff, 
		kEnemyBuff
	}
	public enum BuffTargetType
	{
		kInvalid, 
		kPlayer, 
		kCharacter, 
		kStoryDungeon
	}
	public enum ChatType
	{
		kInvalid, 
		kUserChat, 
		kMonsterCardGet, 
		kEquipmentGet, 
		kNotice
	}
	/// <summary>
	/// There is no member with value 0, so a default-initialized field of this type holds a value
	/// that names no member.
	/// </summary>
	public enum ConditionEffectType
	{
		CharacterExp = 101,
		CharacterAttackPower = 102,
		CharacterHealthPoint = 103,
		StoryModeReward_UserExp = 201,
		StoryModeReward_CharacterExp = 202,
		StoryModeReward_Gold = 203,
		StoryModeReward_EquipmentDropRate = 204,
		StoryModeReward_MonsterCardDropDate = 205,
		Currency_Stamina_AllRecovery = 301,
		VIP_Effect = 401
	}
	/// <summary>
	/// This has the same three values (0, 1, 2) as EffectValueType, so a cast between the two keeps
	/// Absolute and Percent aligned.
	/// </summary>
	public enum ConditionEffectValueType
	{
		Invalid, 
		Absolute, 
		Percent
	}
	public enum ContentRankType
	{
		kInvalid, 
		kFixed, 
		kPercent
	}
	public enum CreatureType
	{
		kInvalid, 
		kCharacter, 
		kMonster, 
		kBossMonster, 
		kMonsterCard
	}
	/// <summary>
	/// kRealCash is set apart at 101, so the values 5 to 100 name no currency; in-game currencies
	/// stay in the range 1 to 4.
	/// </summary>
	public enum CurrencyType
	{
		kInvalid,  
		kGold, 
		kCash, 
		kFriendPoint, 
		kGuildPoint, 
		kRealCash = 101
	}
	public enum DungeonHelperType
	{
		kInvalid, 
		kFriend, 
		kRecommend, 
		kGuild, 
		kBot
	}
	public enum DungeonRestrictionType
	{
		kInvalid, 
		kSymbol, 
		kGrade
	}
	/// <summary>
	/// kIntro comes after kFailed and takes the value 4, so the earlier states keep their values 0
	/// to 3.
	/// </summary>
	public enum DungeonState
	{
		kInvalid, 
		kPlaying, 
		kCleared, 
		kFailed,
		kIntro
	}
	public enum DungeonType
	{
		kInvalid, 
		kNormal, 
		kInfinite, 
		kDay, 
		kFieldRaid, 
		kGuildRaid
	}
	public enum EffectApplyType
	{
		kInvalid, 
		kActive, 
		kBuff, 
		kParameter
	}
	public enum EffectTargetType
	{
		Invalid, 
		Player, 
		MonsterCard, 
		StoryDungeon
	}
	/// <summary>
	/// All members take implicit values from None = 0 in declared order. Any stored or transmitted
	/// integer depends on that order, so new entries belong at the end.
	/// </summary>
	public enum EffectType
	{
		None, 
		combo_sphere0, 
		damage_effect, 
		damageskill_effect, 
		damage_normal, 
		hit_combo, 
		shot_magic0, 
		shot_arrow0, 
		cure, 
		radiation, 
		readycombo_2, 
		readycombo_3, 
		readycombo_4, 
		readycombo_5, 
		fever_ready, 
		readylight_0, 
		spin, 
		powerup_mg, 
		powerup_sw, 
		fever_combo, 
		attack_up, 
		attack_down, 
		defence_up, 
		defence_down, 
		Combo_Default, 
		Combo_Fail, 
		Combo_Success, 
		Combo_Finish, 
		ChangeAW_AX, 
		ChangeAW_JK, 
		ChangeAW_MG, 
		ChangeAW_SW, 
		ChangeAX_AW, 
		ChangeAX_JK, 
		ChangeAX_MG, 
		ChangeAX_SW, 
		ChangeMG_AW, 
		ChangeMG_AX, 
		ChangeMG_JK, 
		ChangeMG_SW, 
		ChangeSW_AW, 
		ChangeSW_JK, 
		ChangeSW_MG, 
		ChangeSW_AX, 
		ChanceAW_UP, 
		ChanceAW_Down, 
		ChanceAX_UP, 
		ChanceAX_Down, 
		ChanceMG_UP, 
		ChanceMG_Down, 
		ChanceSW_UP, 
		ChanceSW_Down, 
		ChanceJK_UP, 
		ChanceJK_Down, 
		SlotSymbolChange, 
		Slot_AttackUp, 
		Slot_CoolDown, 
		Slot_DefenceUp, 
		Slot_Scatter, 
		SlotLock, 
		SlotFix, 
		SlotFixSkill, 
		SlotFix_X, 
		SlotFix_Y, 
		HealingDownSkill, 
		HealingSkill, 
		HealingUpSkill, 
		AgilityUpSkill, 
		agility_up, 
		PatternResetSkill, 
		MoreSpinSkill, 
		Reflect, 
		ReflectSkill, 
		damage_down, 
		DamageDownSkill, 
		StunSkill, 
		Stun, 
		ReSpinLockSkill, 
		ReSpinSkill, 
		SlotLockSkill, 
		ClearEquipSkill, 
		ClearEquip, 
		CoolUpSkill, 
		CoolDownSkill, 
		ClearBuffSkill, 
		ClearBuff, 
		StunCard, 
		LockCard, 
		SlowSkill, 
		Slow, 
		DefenceDownSkill, 
		DefenceUpSkill, 
		AttackUpSkill, 
		AttackDownSkill, 
		Piercing, 
		PiercingSkill, 
		damage_up, 
		DamageUpSkill, 
		SkillLockSkill, 
		SkillLock, 
		p_dmgup, 
		p_skcdown, 
		p_heal, 
		DragonStrikeEffect, 
		p_dmgdown, 
		p_defup, 
		p_defdown, 
		p_clearequip
	}
	public enum EffectValueType
	{
		Invalid, 
		Absolute, 
		Percent
	}
	public enum EquipSlotType
	{
		kInvalid, 
		kWeapon, 
		kArmor, 
		kAccessory
	}
	public enum EquipStatType
	{
		kNone, 
		kAttack, 
		kDefence, 
		kCritical, 
		kDefenceBreak, 
		kMaxHp, 
		kLifeRegen
	}
	public enum ExploreState
	{
		kInvalid, 
		kOpen, 
		kInProgress, 
		kWaitAdvent
	}
	public enum FriendState
	{
		kInvalid, 
		kRequested, 
		kWaitAccept, 
		kAccepted, 
		kRejected, 
		kDeleted
	}
	public enum GuildMemberType
	{
		kInvalid, 
		kAdmin, 
		kSubAdmin, 
		kMember
	}
	public enum GuildRankingType
	{
		kInvalid, 
		kWeekly, 
		kAlltime
	}
	public interface ILogicDataStorage
	{
		void Load(string path);
	}
	/// <summary>
	/// kCraft follows the explicit 101 and becomes 102; the values 1 to 100 name no member.
	/// </summary>
	public enum ItemCraftType
	{
		kInvalid, 
		kUpgradeGrade = 101, 
		kCraft
	}
	public enum ItemUseType
	{
		kInvalid, 
		kEquipment, 
		kConsumable, 
		kMaterial, 
		kMonsterCard
	}
	public enum MissionClearType
	{
		kInvalid = 0,
		kStageEnter = 1,
		kStageClear = 2,
		kItemEnhance = 3,
		kEquipmentEquip = 4,
		kItemSell = 5,
		kPlayerLevel = 6,
		kMonsterDefeat = 7,
		kMonsterCardCollect = 8,
		kFriendPoint = 9,
		kVip = 10,
		kGuildJoin = 11,
		kFriendAdd = 12,
		kStoreBuy = 13,
		kExploreClear = 14,
		kExploreStart = 15,
		kRespin = 16,
		kCharacterUnlock = 17,
		kDayOfWeekEnter = 18,
		kDayOfWeekClear = 19,
		kFieldRaidEnter = 20,
		kFieldRaidClear = 21,
		kInfiniteEnter = 22,
		kInfiniteClear = 23,
		kMonsterCardEnhance = 24,
		kMonsterCardGradeUpgrade = 25,
		kMonsterCardSkillLevelUp = 26,
		kStoryMission = 27,
		kWeekEnter = 28,
		kWeekClear = 29,
		kStoreSummon = 30
	}
	public enum MissionType
	{
		kInvalid = 0,
		kDaily = 1,
		kAchivement = 2,
		kMainQuest = 3
	}
	public enum PayLineType
	{
		None, 
		straight, 
		downDiagonal, 
		upDiagonal
	}
	public enum PlayType
	{
		kInvalid, 
		kNormalDungeon, 
		kBattleInfinite, 
		kDayOfWeek, 
		kFieldRaid, 
		kWeek, 
		kGuildRaid
	}
	public enum PostMessageAttrType
	{
		kInvalid, 
		kString, 
		kStringBag
	}
	public enum PurchasePackageType
	{
		kInvalid, 
		kStoreProduct, 
		kStorePackage
	}
	public enum PurchasePlatformType
	{
		kInvalid, 
		kGoogle, 
		kApple
	}
	public enum RewardConditionGiveType
	{
		kInvalid, 
		kOnce, 
		kDaily, 
		kLevel
	}
	public enum RewardContentGiveType
	{
		kInvalid, 
		kOnce, 
		kDaily, 
		kLevel
	}
	/// <summary>
	/// The values 7, 13, 15 and 16 have no member, so casting any of those integers gives an
	/// unnamed RewardType value.
	/// </summary>
	public enum RewardType
	{
		kInvalid = 0,
		kPlayerExp = 1,
		kGold = 2,
		kCash = 3,
		kStamina = 4,
		kMonsterCard = 5,
		kFriendPoint = 6,
		kPackageTable = 8,
		kRandomTable = 9,
		kConsumable = 10,
		kItem = 11,
		kEquipment = 12,
		kRandomGift = 14,
		kGeneratedRandomTable = 17
	}
	/// <summary>
	/// Members sit in blocks of ten (1 to 7, 11 to 15, 21, 31 to 32, 41 to 45, 61, 71, 81); values
	/// such as 5 and 8 to 10 name no member.
	/// </summary>
	public enum SkillActiveOption
	{
		kInvalid = 0,
		kCurrentDamagePer = 1,
		kMonsterCardDamagePer = 2,
		kMaxHpPerHeal = 3,
		kMonsterCardHpPerHeal = 4,
		kRespinCount = 6,
		kAttackEnermyFromMonsterCardOffencePower = 7,
		kDamagePerDuration = 11,
		kDefencePerDuration = 12,
		kReduceSkillTurn = 13,
		kDodgePerDuration = 14,
		kLifeRegenPerDuration = 15,
		kAttackTurn = 21,
		kDamageReducePerDuration = 31,
		kDefenceReducePerDuration = 32,
		kBeHammer = 41,
		kBeSword = 42,
		kBeBow = 43,
		kBeWand = 44,
		kBeWild = 45,
		kSlotProbDuration = 61,
		kPatternReset = 71,
		kOneMoreSpin = 81
	}
	/// <summary>
	/// The wheel targets count up by position, so subtracting 41 gives a zero-based wheel index;
	/// for example, kThirdWheelSymbols is 43, which gives index 2.
	/// </summary>
	public enum SkillActiveTarget
	{
		kInvalid = 0,
		kTotalDamage = 1,
		kPlayerHp = 2,
		kMonsterHp = 5,
		kRespinCount = 6,
		kAllHammerCard = 11,
		kAllSwordCard = 12,
		kAllBowCard = 13,
		kAllWandCard = 14,
		kAllMonsterCard = 15,
		kFrontEnemyAttackCount = 21,
		kBackEnemyAttackCount = 22,
		kAllEnemyAttackCount = 23,
		kAllHammerEnemy = 31,
		kAllSwordEnemy = 32,
		kAllBowEnemy = 33,
		kAllWandEnemy = 34,
		kAllEnemy = 35,
		kFirstWheelSymbols = 41,
		kSecondWheelSymbols = 42,
		kThirdWheelSymbols = 43,
		kFourthWheelSymbols = 44,
		kFifthWheelSymbols = 45,
		kAllHammerSymbols = 46,
		kAllSwordSymbols = 47,
		kAllBowSymbols = 48,
		kAllWandSymbols = 49,
		kHammerProb = 61,
		kSwordProb = 62,
		kBowProb = 63,
		kWandProb = 64,
		kWildProb = 65,
		kLuckyProb = 66,
		kDeathProb = 67
	}
	/// <summary>
	/// After the explicit kTotalDamage = 11, the later members continue implicitly: kPlayerHp is
	/// 12, kRespinCount 13, kSlotProb 14 and kTurn 15.
	/// </summary>
	public enum SkillActiveTargetType
	{
		kInvalid, 
		kMonsterCard, 
		kMonster, 
		kBoard, 
		kTotalDamage = 11, 
		kPlayerHp, 
		kRespinCount, 
		kSlotProb, 
		kTurn
	}
	/// <summary>
	/// Implicit numbering gives 1 to 4 for the first block, and
	/// kIncreaseTotalAttackPointForBossMonster follows 31 as 32.
	/// </summary>
	public enum SkillLeaderOption
	{
		kInvalid, 
		kAttackPer, 
		kDefencePer, 
		kHpPer, 
		kReduceSkillTurnAtStart, 
		kHealOfMaxHealthPointPercent = 21, 
		kIncreaseTotalAttackPointForNormalMonster = 31, 
		kIncreaseTotalAttackPointForBossMonster
	}
	/// <summary>
	/// Each block restarts at a multiple of ten and then counts up implicitly. Subtracting 40 from
	/// a kMonsterCardGrade value gives its grade number (kMonsterCardGrade_3 is 43, which gives 3).
	/// Subtracting 50 does the same for kMonsterCardEquipmentGrade values.
	/// </summary>
	public enum SkillLeaderTargetType
	{
		kInvalid, 
		kAllFistType, 
		kAllSwordType, 
		kAllBowType, 
		kAllMagicType, 
		kAllType, 
		kHammerProb = 11, 
		kSwordProb, 
		kBowProb, 
		kWandProb, 
		kWildProb, 
		kLuckyProb, 
		kDeathProb, 
		kMonsterCardSymbol_Hammer_Sword = 21, 
		kMonsterCardSymbol_Hammer_Bow, 
		kMonsterCardSymbol_Hammer_Wand, 
		kMonsterCardSymbol_Sword_Bow, 
		kMonsterCardSymbol_Sword_Wand, 
		kMonsterCardSymbol_Bow_Wand, 
		kMonsterCardSymbol_Hammer_Sword_Bow, 
		kMonsterCardSymbol_Hammer_Sword_Wand, 
		kMonsterCardSymbol_Hammer_Bow_Wand, 
		kMonsterCardSymbol_Sword_Bow_Wand, 
		kCharacterDeath_1 = 31, 
		kMonsterCardGrade_1 = 41, 
		kMonsterCardGrade_2, 
		kMonsterCardGrade_3, 
		kMonsterCardGrade_4, 
		kMonsterCardGrade_5, 
		kMonsterCardGrade_6, 
		kMonsterCardEquipmentGrade_1 = 51, 
		kMonsterCardEquipmentGrade_2, 
		kMonsterCardEquipmentGrade_3, 
		kMonsterCardEquipmentGrade_4, 
		kMonsterCardEquipmentGrade_5, 
		kMonsterCardEquipmentGrade_6, 
		kMonsterCardAttackPowerLowerThanLeader = 61, 
		kMonsterCardDefencePowerLowerThanLeader, 
		kMonsterCardHealthPointLowerThanLeader
	}
	public enum SkillMonsterOption
	{
		kInvalid, 
		kNone, 
		kMonsterMaxHpPer, 
		kAttackPerDuration = 11, 
		kDefencePerDuration = 12, 
		kChangeTypeToHammer = 13, 
		kChangeTypeToSword = 14, 
		kChangeTypeToBow = 15, 
		kChangeTypeToWand = 16, 
		kReduceAttackPerDuration = 21, 
		kReduceDefencePerDuration = 22, 
		kIncreaseSkillTurn = 23, 
		kCannotUseCard = 24, 
		kBuffRemove = 25, 
		kEquipmentStatRemove = 26, 
		kCannotUseActiveSkill = 27, 
		kReduceSlotProbDuration = 31, 
		kCannotUseRespin = 41, 
		kPlayerMaxHpPerReduce = 51, 
		kPlayerHpPerReduce = 52, 
		kPlayerHpPerReflect = 53, 
		kReduceDamagePerHp = 54, 
		kFixSlot = 61, 
		kFixSlotColumn = 62, 
		kFixSlotLine = 63, 
		kLockSlot = 64
	}
	/// <summary>
	/// In the board blocks, the last-column and last-line members follow the numbered ones
	/// implicitly: kBoardLastColumn is 75 and kBoardLastLine is 84.
	/// </summary>
	public enum SkillMonsterTarget
	{
		kInvalid, 
		kNone, 
		kFrontMonster, 
		kAllHammerMonster = 11, 
		kAllSwordMonster, 
		kAllBowMonster, 
		kAllWandMonster, 
		kAllMonster, 
		kUseMonster, 
		kAllHammerCard = 21, 
		kAllSwordCard, 
		kAllBowCard, 
		kAllWandCard, 
		kAllMonsterCard, 
		kRandomOneCard, 
		kRandomTwoCard, 
		kRandomThreeCard, 
		kHammerProb = 31, 
		kSwordProb, 
		kBowProb, 
		kWandProb, 
		kWildProb, 
		kLuckyProb, 
		kDeathProb, 
		kBoardHammer = 61, 
		kBoardSword, 
		kBoardBow, 
		kBoardWand, 
		kBoardFirstColumn = 71, 
		kBoardSecondColumn, 
		kBoardThirdColumn, 
		kBoardFourthColumn, 
		kBoardLastColumn, 
		kBoardFirstLine = 81, 
		kBoardSecondLine, 
		kBoardThirdLine, 
		kBoardLastLine, 
		kBoardRandom = 91
	}
	public enum SkillMonsterTargetType
	{
		kInvalid, 
		kNone, 
		kMonsterHp, 
		kMonsterStat, 
		kMonsterType, 
		kPlayerCardStat = 11, 
		kPlayerCardSkill, 
		kPlayerCardBuff, 
		kPlayerCardEquipment, 
		kSlotProb = 21, 
		kRespinUse = 31, 
		kPlayerHp = 41, 
		kBoardSlotType = 51
	}
	/// <summary>
	/// Values 1 to 30 form six runs of five, one run per combo kind, in the order fist, sword, bow,
	/// magic, luck, scatter. For a value v, (v - 1) / 5 gives the run and (v - 1) % 5 gives the
	/// position in the run. For example, kBowCombo3 is 13, which gives run 2 (bow) and position 2
	/// (the third entry).
	/// </summary>
	public enum SkillPassiveCondition
	{
		kInvalid = 0,
		kFistCombo = 1,
		kFistCombo2 = 2,
		kFistCombo3 = 3,
		kFistCombo4 = 4,
		kFistCombo5 = 5,
		kSwordCombo = 6,
		kSwordCombo2 = 7,
		kSwordCombo3 = 8,
		kSwordCombo4 = 9,
		kSwordCombo5 = 10,
		kBowCombo = 11,
		kBowCombo2 = 12,
		kBowCombo3 = 13,
		kBowCombo4 = 14,
		kBowCombo5 = 15,
		kMagicCombo = 16,
		kMagicCombo2 = 17,
		kMagicCombo3 = 18,
		kMagicCombo4 = 19,
		kMagicCombo5 = 20,
		kLuckCombo = 21,
		kLuckCombo2 = 22,
		kLuckCombo3 = 23,
		kLuckCombo4 = 24,
		kLuckCombo5 = 25,
		kScatterCombo = 26,
		kScatterCombo2 = 27,
		kScatterCombo3 = 28,
		kScatterCombo4 = 29,
		kScatterCombo5 = 30,
		kDamagedByFist = 101,
		kDamagedBySword = 102,
		kDamagedByBow = 103,
		kDamagedByMagic = 104,
		kDamagedByStun = 111,
		/// <summary>
		/// The life thresholds start at 202; no member uses 201.
		/// </summary>
		kLifeLessThan75 = 202,
		kLifeLessThan50 = 203,
		kLifeLessThan25 = 204,
		kSlotRate = 300,
		kHammerRate = 301,
		kSwordRate = 302,
		kBowRate = 303,
		kWandRate = 304
	}
	public enum SkillPassiveOption
	{
		kInvalid = 0,
		kDamagePer = 1,
		kHealPer = 2,
		kSkillTurnReduce = 3,
		kDamageReduce = 4,
		kResigt = 5
	}
	public enum SkillType
	{
		kInvalid, 
		kLeader, 
		kPassive, 
		kActive, 
		kMonster
	}
	public enum SlotCalcType
	{
		Combo, 
		Count
	}
	public enum SlotMachineBuffType
	{
		kSlotFix = 1,
		kSlotLock = 2
	}
	public enum SlotMachineType
	{
		kInvalid = 0,
		kNormal = 1
	}
	/// <summary>
	/// Count is 113, one more than kScatterDeath, so an array indexed by the raw SlotType value
	/// needs 113 entries. Values between the members, such as 5 to 8, 10 to 100 and 102 to 110,
	/// name no symbol. Hammer, sword, bow and wand are 1 to 4, the same values as in WeaponType.
	/// </summary>
	public enum SlotType
	{
		kInvalid = 0,
		kHammer = 1,
		kSword = 2,
		kBow = 3,
		kWand = 4,
		kWild = 9,
		kTreasureBox = 101,
		kScatterLuck = 111,
		kScatterDeath = 112,
		Count = 113
	}
	public enum SpinModuleType
	{
		kInvalid, 
		kNormal, 
		kFever
	}
	public enum StorePackageAppearType
	{
		kInvalid, 
		kAlways, 
		kPurchased, 
		kDefeat
	}
	/// <summary>
	/// kCountLimitMonthly follows 11 implicitly and becomes 12; kInfinite is fixed at 99.
	/// </summary>
	public enum StorePackageBuyType
	{
		kInvalid, 
		kOnceAtTime, 
		kCountLimitAccount = 11, 
		kCountLimitMonthly, 
		kCountLimitTime = 21, 
		kInfinite = 99
	}
	public enum StorePackageTabType
	{
		kInvalid, 
		kSpecial, 
		kPackage
	}
	/// <summary>
	/// The values 6 to 8 are skipped, so kPackage is 9 and the other stores are 1 to 5.
	/// </summary>
	public enum StoreType
	{
		kInvalid, 
		kCurrency, 
		kSocial, 
		kGuild, 
		kBlackMarket, 
		kMonsterCard, 
		kPackage = 9
	}
	/// <summary>
	/// The members are numbered 0 to 40, and the trailing Count gets 41, the number of string
	/// kinds. A loop from 0 to Count - 1 therefore visits each one, but only if Count stays last.
	/// </summary>
	public enum StringType
	{
		string_item, 
		string_battle_story, 
		string_battle_storytelling, 
		string_char, 
		string_monster_card, 
		string_monster, 
		string_player_level, 
		string_player_skill, 
		string_item_craft, 
		string_item_craft_symbol, 
		string_loadingtip, 
		string_tutorial, 
		string_mail, 
		string_mission, 
		string_product, 
		string_Equipment, 
		string_effect, 
		string_push, 
		string_store, 
		string_symbol, 
		string_vip, 
		string_UIString, 
		string_skill_active, 
		string_skill_leader, 
		string_skill_passive, 
		string_spinboard, 
		string_battle_infinite, 
		string_battle_dayofweek, 
		string_battle_fieldraid, 
		string_guild_skill, 
		string_battle_guildraid, 
		string_explore_quest, 
		string_skill_enemy, 
		string_battle_week, 
		string_download_storytelling, 
		string_attendance, 
		string_random_gift, 
		string_store_package, 
		string_store_summon, 
		string_store_hud_promo, 
		string_mission_main, 
		Count
	}
	public enum SupportLanguage
	{
		kInvalid, 
		kEnglish, 
		kKorean, 
		kJapanese, 
		kChineseCn, 
		kChineseTw, 
		kRussian, 
		kFrench, 
		kDutch, 
		kSpanish, 
		kPortuguese
	}
	public enum TimeEventOptionType
	{
		kInvalid, 
		kExpBonus, 
		kGoldBonus, 
		kNormalBoxProb, 
		kRareBoxProb
	}
	public enum TutorialState
	{
		kInvalid, 
		kStart, 
		kClear
	}
	public enum UserSkillType
	{
		kInvalid, 
		kOffencePower, 
		kDefencePower, 
		kHealth
	}
	/// <summary>
	/// The members sit in blocks of ten with implicit numbering inside each block. The value 14 is
	/// skipped, so kGuildStoreUpdate starts again at 15, and kAttendanceBonus ends at 23.
	/// </summary>
	public enum VipBenefitType
	{
		kInvalid, 
		kDayOfWeekDungeon = 1, 
		kInfiniteDungeon, 
		kWeekDungeon, 
		kDungeonClearTicket = 11, 
		kBasicStoreUdpate, 
		kDungeonContinue, 
		kGuildStoreUpdate = 15, 
		kSocialStoreUpdate, 
		kGoldBuyBonus = 21, 
		kExpBonus, 
		kAttendanceBonus
	}
	/// <summary>
	/// kHammer to kWand are 1 to 4, the same values as the matching SlotType members, so a cast
	/// between the two enums keeps the weapon kind.
	/// </summary>
	public enum WeaponType
	{
		kInvalid, 
		kHammer, 
		kSword, 
		kBow, 
		kWand
	}
	public enum WheelType
	{
		kInvalid, 
		kNormal, 
		kEvent
	}
}
