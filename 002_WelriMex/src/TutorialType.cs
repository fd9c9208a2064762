/// <summary>
/// Tutorial identifiers. The staged steps run from 1 to 22, while kTutorial and the story tutorials
/// sit apart at 1001 and 1101 to 1106.
/// </summary>
public enum TutorialType
{
	kInvalid = 0,
	kStageStart = 1,
	kStage1_end = 2,
	kMonsterCardIGrow = 3,
	kStage2_end = 4,
	kEquipmentInchance = 5,
	kStage3_end = 6,
	kMainquest = 7,
	kMission = 8,
	kMail = 9,
	kStage4_end = 10,
	kCharacterSpinboard = 11,
	kStage5_end = 12,
	kMonsterCardDeck = 13,
	kMonsterCardSummon = 14,
	kExplore = 15,
	kDungeonDayofweek = 16,
	kDungeonFieldRaid = 17,
	kDungeonInfinite = 18,
	kGuild = 19,
	kGuild1 = 20,
	kGuild2 = 21,
	kGuild3 = 22,
	/// <summary>
	/// The values 23 to 1000 name no member, so this block cannot be walked as a continuation of 1
	/// to 22.
	/// </summary>
	kTutorial = 1001,
	kStoryTutorial_1 = 1101,
	kStoryTutorial_2 = 1102,
	kStoryTutorial_3 = 1103,
	kStoryTutorial_4 = 1104,
	kStoryTutorial_5 = 1105,
	kStoryTutorial_6 = 1106
}
