using System;
using PelbeLor.Library;

/// <summary>
/// Guild raid defeat: as the story defeat, with the Guild raid clear request.
/// </summary>
public class SlotMachinePlayerGuildRaidDefeatProcessor : SlotMachinePlayerDefeatProcessor
{
    public SlotMachinePlayerGuildRaidDefeatProcessor(SlotMachinePlayer parent) : base(parent)
    {
    }

    protected override void requestResult(Action done)
    {
        TMonoSingleton<DungeonManager>.Instance.RequestGuildRaidDungeonResultData(false, done);
    }
}
