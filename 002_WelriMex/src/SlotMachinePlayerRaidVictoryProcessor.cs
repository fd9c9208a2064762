using System;
using PelbeLor.Library;

/// <summary>
/// Field raid victory: as the story victory, with the Field raid clear request.
/// </summary>
public class SlotMachinePlayerRaidVictoryProcessor : SlotMachinePlayerVictoryProcessor
{
    public SlotMachinePlayerRaidVictoryProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestRaidDungeonResultData(true, done);
    }
}
