/// <summary>
/// Touch modes during a tutorial: none, button or all, numbered 0 to 2.
/// </summary>
public enum TutorialTouchType
{
	kNone,
	kButton,
	kAll
}
