using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The result screen of a won run: it lists the rewards, and done leaves the dungeon for the lobby
/// (the login scene, showing the main screen).
/// </summary>
public class UIResult : UIBase
{
    [SerializeField] private Text m_textRewards;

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

    public override void Display(int type = 0)
    {
        base.Display(type);

        StringBuilder builder = new StringBuilder();
        foreach (RewardInfo reward in TMonoSingleton<DungeonManager>.Instance.GetRewardInfoList())
        {
            builder.AppendLine(string.Format("{0} x{1}", CommonDCUILogic.GetRewardName(reward), reward.amount));
        }
        m_textRewards.text = builder.ToString();
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kResult;
    }

    /// <summary>
    /// The back key does what done does.
    /// </summary>
    public override bool OnBackPressed()
    {
        if (IsActive())
        {
            OnClickDoneButton();
            return true;
        }
        return false;
    }

    public void OnClickDoneButton()
    {
        leaveDungeon();
    }

    public void OnClickDoneDefeatButton()
    {
        leaveDungeon();
    }

    private void leaveDungeon()
    {
        TMonoSingleton<DungeonManager>.Instance.ClearDungeon();
        TMonoSingleton<RendererManager>.Instance.Clear();
        TMonoSingleton<EffectManager>.Instance.Clear();
        SceneManager.Instance.ChangeScene(SceneType.kLoginScene, () => TMonoSingleton<UIManager>.Instance.Open(UIType.kMain));
    }
}
