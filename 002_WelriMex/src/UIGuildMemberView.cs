using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild's members, fetched again on each refresh, then the players waiting to join; a mark
/// tells of the latter. Each row opens the player's profile with its guild actions.
/// </summary>
public class UIGuildMemberView : MonoBehaviour
{
    [SerializeField] private Text m_textMembers;
    [SerializeField] private GameObject m_objectNewMark;
    [SerializeField] private UIGuildMemberCell m_cellTemplate;

    private readonly List<UIGuildMemberCell> m_cells = new List<UIGuildMemberCell>();

    public void Initialize()
    {
        SetNewMark(false);
        m_cellTemplate.gameObject.SetActive(false);
    }

    public void SetNewMark(bool display)
    {
        m_objectNewMark.SetActive(display);
    }

    /// <summary>
    /// taskDone runs once the list is drawn, also when the request failed.
    /// </summary>
    public void Refresh(Action taskDone = null)
    {
        SocialManager socialManager = TMonoSingleton<SocialManager>.Instance;
        socialManager.RequestGuildMemberData(socialManager.MyGuildInfo.guildId, (string error) =>
        {
            StringBuilder builder = new StringBuilder();
            int row = 0;
            foreach (GuildMemberInfo member in socialManager.MyGuildMemberList)
            {
                PlayerInfo playerInfo;
                builder.AppendLine(socialManager.PlayerDict.TryGetValue(member.uid, out playerInfo) ? playerInfo.nickname : member.uid.ToString());
                if (null != playerInfo)
                {
                    setRow(row++, playerInfo, member.guildPoint.ToString());
                }
            }
            m_textMembers.text = builder.ToString();

            foreach (GuildJoinInfo joinInfo in socialManager.GuildJoinInfoListToMyGuild)
            {
                PlayerInfo playerInfo;
                if (socialManager.PlayerDict.TryGetValue(joinInfo.uid, out playerInfo))
                {
                    setRow(row++, playerInfo, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("button_requestregisterguild"));
                }
            }
            for (int i = row; i < m_cells.Count; ++i)
            {
                m_cells[i].gameObject.SetActive(false);
            }

            if (null != taskDone)
            {
                taskDone();
            }
        });
    }

    /// <summary>
    /// Fills members with my guild's members but me, in this view's order, and gives their
    /// nicknames a line each, as this view lists them; the guild's master pickers show them so.
    /// </summary>
    public static string ListOtherMembers(List<GuildMemberInfo> members)
    {
        members.Clear();
        members.AddRange(TMonoSingleton<SocialManager>.Instance.MyGuildMemberList.FindAll(member => member.uid != TMonoSingleton<UserManager>.Instance.UserProperty.uid));
        StringBuilder builder = new StringBuilder();
        foreach (GuildMemberInfo member in members)
        {
            builder.AppendLine(GetNickname(member.uid));
        }
        return builder.ToString();
    }

    public static string GetNickname(ulong uid)
    {
        PlayerInfo playerInfo;
        return TMonoSingleton<SocialManager>.Instance.PlayerDict.TryGetValue(uid, out playerInfo) ? playerInfo.nickname : uid.ToString();
    }

    private void setRow(int row, PlayerInfo playerInfo, string description)
    {
        if (m_cells.Count <= row)
        {
            m_cells.Add(InstantiationHelper.Instantiate<UIGuildMemberCell>(m_cellTemplate.gameObject, m_cellTemplate.transform.parent, false));
        }
        m_cells[row].SetPlayer(playerInfo, description);
        m_cells[row].gameObject.SetActive(true);
    }
}
