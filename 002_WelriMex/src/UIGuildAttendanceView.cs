using System;
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild attendance panel: check in once a day for guild points; the first check-in after the
/// daily reset also claims the attendance reward, whose gold, cash and stamina the icons show.
/// </summary>
public class UIGuildAttendanceView : MonoBehaviour
{
    [SerializeField] private GameObject m_objectAttended;
    [SerializeField] private List<UIGuildAttendanceRewardIcon> m_rewardIcons;

    private static readonly string[] m_kRewardIconNames = { "hud_icon_gold", "hud_icon_dia", "hud_icon_token" };

    public void Initialize()
    {
        gameObject.SetActive(false);
        drawReward(null);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void OnClickAttendanceButton()
    {
        TMonoSingleton<SocialManager>.Instance.RequestGuildAttendance((string error, GuildAttendanceResult result) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                m_objectAttended.SetActive(true);
                if (canClaimReward())
                {
                    claimReward();
                }
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildAttendance failed...\n({0})", error), false);
            }
        });
    }

    /// <summary>
    /// The reward is claimed once a day: a claim stamped before the last daily reset allows the next.
    /// </summary>
    private bool canClaimReward()
    {
        GuildMemberInfo memberInfo = TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo;
        if (null == memberInfo)
        {
            return false;
        }
        GlobalValueData globalValueData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
        DateTime dailyResetTime = TimeUtility.CalculateLastHourResetTime(DateTime.UtcNow, globalValueData.daily_reset_time, globalValueData.time_offset);
        return TimeUtility.GetTimeFromTimestamp(memberInfo.attendanceRewardTimestamp) < dailyResetTime;
    }

    private void claimReward()
    {
        TMonoSingleton<SocialManager>.Instance.RequestGuildAttendanceReward(TMonoSingleton<SocialManager>.Instance.MyGuildMemberInfo, (string error, GuildAttendanceRewardResult result) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                drawReward(result.resultInfo);
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildAttendanceReward failed...\n({0})", error), false);
            }
        });
    }

    /// <summary>
    /// Icon i shows the i-th of gold, cash and stamina; an amount of zero hides its icon.
    /// </summary>
    private void drawReward(RewardResultInfo rewardInfo)
    {
        int[] amounts = null == rewardInfo ? new int[3] : new int[] { rewardInfo.gold, rewardInfo.cash, rewardInfo.stamina };
        for (int i = 0; i < m_rewardIcons.Count; ++i)
        {
            m_rewardIcons[i].SetIcon(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/Currency/{0}", m_kRewardIconNames[i])));
            m_rewardIcons[i].SetAmount(amounts[i]);
            m_rewardIcons[i].gameObject.SetActive(0 != amounts[i]);
        }
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
