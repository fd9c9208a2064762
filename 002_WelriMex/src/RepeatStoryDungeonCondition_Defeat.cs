/// <summary>
/// What a repeated story dungeon run does after a defeat (radio box id).
/// </summary>
public enum RepeatStoryDungeonCondition_Defeat
{
    Continue = 0,
    End = 1,
}
