/// <summary>
/// When a repeated story dungeon run stops for deck cards reaching max level (radio box id).
/// </summary>
public enum RepeatStoryDungeonCondition_MaxLevel
{
    None = 0,       // never
    All = 1,        // when every deck card reaches it
    Anyone = 2,     // when any deck card reaches it
}
