using System;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The infinite dungeon: the top rankers and the player's rank; start enters it with a helper.
/// </summary>
public class UIInfiniteDungeonView : UIBase
{
    private const int defaultRankerStart = 1;
    private const int defaultRankerStop = 51;

    [SerializeField] private Text m_textMyRanking;
    [SerializeField] private Text m_textRankers;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kInfiniteDungeon;
    }

    /// <summary>
    /// Fetches ranks 1 to 50 (when not cached), draws them and the player's rank, then calls
    /// taskDone, also when the request failed.
    /// </summary>
    public void RequestDefaultRankerData(Action taskDone)
    {
        TMonoSingleton<RankingManager>.Instance.RequestBattleInfiniteRanking(defaultRankerStart, defaultRankerStop, (string error) =>
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (RankingInfo info in TMonoSingleton<RankingManager>.Instance.RankingDict[RankingManager.RankingType.InfiniteBattle].Values)
            {
                builder.AppendLine(string.Format("{0}. {1}", info.ranking, info.score));
            }
            m_textRankers.text = builder.ToString();

            long myRanking = TMonoSingleton<RankingManager>.Instance.FindPlayerInfiniteDungeonRanking(TMonoSingleton<UserManager>.Instance.UserProperty.uid);
            m_textMyRanking.text = myRanking > 0 ? myRanking.ToString() : "-";

            if (null != taskDone)
            {
                taskDone();
            }
        });
    }

    public void OnClickStartButton()
    {
        TMonoSingleton<UIManager>.Instance.OpenSelectFriendView(PlayType.kBattleInfinite, () => TMonoSingleton<DungeonManager>.Instance.EnterInifiniteDungeon());
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
