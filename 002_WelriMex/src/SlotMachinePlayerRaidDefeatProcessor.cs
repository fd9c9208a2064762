using System;
using PelbeLor.Library;

/// <summary>
/// Field raid defeat: as the story defeat, with the Field raid clear request.
/// </summary>
public class SlotMachinePlayerRaidDefeatProcessor : SlotMachinePlayerDefeatProcessor
{
    public SlotMachinePlayerRaidDefeatProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestRaidDungeonResultData(false, done);
    }
}
