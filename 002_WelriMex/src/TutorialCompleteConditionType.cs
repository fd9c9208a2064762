/// <summary>
/// Ways a tutorial can complete, numbered 0 to 4 in order.
/// </summary>
public enum TutorialCompleteConditionType
{
	kNone,
	kCompleteDungeon,
	kRecieveItem,
	kStory,
	kEnroute
}
