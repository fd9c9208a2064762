using System.Collections.Generic;
using WelriMex.Logic;

/// <summary>
/// A repeated story dungeon run: its stop conditions, the runs so far and their rewards.
/// </summary>
public class RepeatStoryDungeonData
{
    public RepeatStoryDungeonCondition_Energy EnergyCondition;
    public RepeatStoryDungeonCondition_MaxLevel MaxLevelCondition;
    public RepeatStoryDungeonCondition_Defeat DefeatCondition;

    public int RepeatCount;
    public bool IsPlaying { get; private set; }
    public List<RewardResultInfo> RewardDataList { get; private set; }

    public RepeatStoryDungeonData()
    {
        RewardDataList = new List<RewardResultInfo>();
    }

    public void AddRewardData(RewardResultInfo rewardResultInfo)
    {
        RewardDataList.Add(rewardResultInfo);
    }

    public void Play()
    {
        IsPlaying = true;
    }

    public void Stop()
    {
        IsPlaying = false;
    }
}
