/// <summary>
/// Judge state kept for testing spins; it judges like the first judge.
/// </summary>
public class SlotMachinePlayerTestJudgeProcessor : SlotMachinePlayerFirstJudgeProcessor
{
    public SlotMachinePlayerTestJudgeProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }
}
