/// <summary>
/// What a repeated story dungeon run does when stamina runs out (radio box id).
/// </summary>
public enum RepeatStoryDungeonCondition_Energy
{
    Wait = 0,       // wait for stamina to recharge
    End = 1,
}
