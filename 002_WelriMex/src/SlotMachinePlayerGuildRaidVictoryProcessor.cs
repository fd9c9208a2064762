using System;
using PelbeLor.Library;

/// <summary>
/// Guild raid victory: as the story victory, with the Guild raid clear request.
/// </summary>
public class SlotMachinePlayerGuildRaidVictoryProcessor : SlotMachinePlayerVictoryProcessor
{
    public SlotMachinePlayerGuildRaidVictoryProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestGuildRaidDungeonResultData(true, done);
    }
}
