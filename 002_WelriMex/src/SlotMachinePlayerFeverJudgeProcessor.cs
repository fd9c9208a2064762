using PelbeLor.Library;

/// <summary>
/// Judge after a lucky spin: the turn plays in fever (no slot event animations, strongest attack
/// motion) until the turn finishes.
/// </summary>
public class SlotMachinePlayerFeverJudgeProcessor : SlotMachinePlayerFirstJudgeProcessor
{
    public SlotMachinePlayerFeverJudgeProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    public override void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.IsFever = true;
        base.Begin();
    }
}
