/// <summary>
/// Story action kinds: none, appear, leave and action, numbered 0 to 3.
/// </summary>
public enum StoryActionType
{
	kNone,
	kAppear,
	kLeave,
	kAction
}
