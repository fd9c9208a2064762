/// <summary>
/// Kinds of story object: none, character or monster, numbered 0 to 2.
/// </summary>
public enum StoryObjectType
{
	kNone,
	kCharacter,
	kMonster
}
