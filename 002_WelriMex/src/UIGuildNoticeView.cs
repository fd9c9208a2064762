using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild's notices, fetched again on each refresh, with a field to write a new one.
/// </summary>
public class UIGuildNoticeView : MonoBehaviour
{
    [SerializeField] private Text m_textNotices;
    [SerializeField] private InputField m_inputFieldNotice;

    public void Initialize()
    {
        m_textNotices.text = string.Empty;
    }

    /// <summary>
    /// taskDone runs once the notices are drawn, also when the request failed.
    /// </summary>
    public void Refresh(Action taskDone)
    {
        TMonoSingleton<SocialManager>.Instance.RequestMyGuildNoticeData((string error) =>
        {
            StringBuilder builder = new StringBuilder();
            foreach (GuildNoticeInfo notice in TMonoSingleton<SocialManager>.Instance.MyGuildNoticeInfos)
            {
                builder.AppendLine(string.Format("{0}: {1}", notice.writer, notice.notice));
            }
            m_textNotices.text = builder.ToString();

            if (null != taskDone)
            {
                taskDone();
            }
        });
    }

    public void OnClickWriteButton()
    {
        if (string.IsNullOrEmpty(m_inputFieldNotice.text))
        {
            return;
        }

        TMonoSingleton<SocialManager>.Instance.RequestMyGuildNotice(TMonoSingleton<UserManager>.Instance.UserProperty.uid, m_inputFieldNotice.text, (string error) =>
        {
            m_inputFieldNotice.text = string.Empty;
            Refresh(null);
        });
    }
}
