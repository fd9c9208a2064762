/// <summary>
/// Kinds of story step, numbered 0 to 6 in declared order.
/// </summary>
public enum StoryType
{
	kNone,
	kCommunication,
	kExplanation,
	kAction,
	kFadeIn,
	kFadeOut,
	kTutorial
}
