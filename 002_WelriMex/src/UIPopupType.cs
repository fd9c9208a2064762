/// <summary>
/// Popup identifiers, mostly numbered from 1 to 27, with one value kept far apart at 999.
/// </summary>
public enum UIPopupType
{
	kInvalid = 0,
	kAlert = 1,
	kPurchaseTicket = 2,
	kDoNotPurchaseTicket = 3,
	kSettings = 4,
	kContentsDescription = 5,
	/// <summary>
	/// The value 6 has no member, so kLoginAlert is 7, and a plain count of members does not match
	/// the highest value.
	/// </summary>
	kLoginAlert = 7,
	kPurchase = 8,
	kUserProfile = 9,
	kMaterialItem = 10,
	kGrowUpMonsterCardMessage = 11,
	kUpgradeSkillMessage = 12,
	kMailResult = 13,
	kUserLevelUp = 14,
	kSelectFirstCharacter = 15,
	kSellMonsterCardList = 16,
	kMonsterObject = 17,
	kRepeatStoryDungeonHistories = 18,
	kRepeatStoryDungeonWaitForChargeStamina = 19,
	kAttendance = 20,
	kRankingReward = 21,
	kPurchaseInventorySlot = 22,
	kNewbieAttendanceBook = 23,
	kCraftItem = 24,
	kDungeonRequestFriend = 25,
	kSellEquipmentList = 26,
	kPackageDetail = 27,
	kCBTCoupon = 999
}
