/// <summary>
/// Tutorial open conditions: kNone is 0 and kOpen is 1.
/// </summary>
public enum TutorialOpenConditionType
{
	kNone,
	kOpen
}
