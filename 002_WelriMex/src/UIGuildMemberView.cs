using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild's members, fetched again on each refresh; a mark tells of players waiting to join.
/// </summary>
public class UIGuildMemberView : MonoBehaviour
{
    [SerializeField] private Text m_textMembers;
    [SerializeField] private GameObject m_objectNewMark;

    public void Initialize()
    {
        SetNewMark(false);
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
            foreach (GuildMemberInfo member in socialManager.MyGuildMemberList)
            {
                PlayerInfo playerInfo;
                builder.AppendLine(socialManager.PlayerDict.TryGetValue(member.uid, out playerInfo) ? playerInfo.nickname : member.uid.ToString());
            }
            m_textMembers.text = builder.ToString();

            if (null != taskDone)
            {
                taskDone();
            }
        });
    }
}
