using System;
using PelbeLor.Library;

/// <summary>
/// Infinite dungeon defeat: as the story defeat, with the Infinite dungeon clear request.
/// </summary>
public class SlotMachinePlayerInfiniteDefeatProcessor : SlotMachinePlayerDefeatProcessor
{
    public SlotMachinePlayerInfiniteDefeatProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestInifiteDungeonResultData(false, done);
    }
}
