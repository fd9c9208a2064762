using System;
using PelbeLor.Library;

/// <summary>
/// Infinite dungeon victory: as the story victory, with the Infinite dungeon clear request.
/// </summary>
public class SlotMachinePlayerInfiniteVictoryProcessor : SlotMachinePlayerVictoryProcessor
{
    public SlotMachinePlayerInfiniteVictoryProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestInifiteDungeonResultData(true, done);
    }
}
