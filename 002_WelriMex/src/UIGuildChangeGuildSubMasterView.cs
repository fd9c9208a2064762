using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// Makes a member a sub master, or takes it back; close calls the event the guild main view set.
/// </summary>
public class UIGuildChangeGuildSubMasterView : MonoBehaviour
{
    [SerializeField] private Text m_textSelectedMember;
    [SerializeField] private Text m_textMembers;

    private readonly List<GuildMemberInfo> m_members = new List<GuildMemberInfo>();
    private ulong m_selectedUid;
    private Action m_closeButtonClicked;

    public void Initialize()
    {
        m_selectedUid = 0;
        gameObject.SetActive(false);
    }

    public void SetCloseButtonEvent(Action closeButtonClicked)
    {
        m_closeButtonClicked = closeButtonClicked;
    }

    public void Display(bool display)
    {
        m_selectedUid = 0;
        m_textSelectedMember.text = string.Empty;
        m_textMembers.text = UIGuildMemberView.ListOtherMembers(m_members);
        gameObject.SetActive(display);
    }

    /// <summary>
    /// index is the row in the listed members, which leave me out.
    /// </summary>
    public void OnClickMemberButton(int index)
    {
        m_selectedUid = m_members[index].uid;
        m_textSelectedMember.text = UIGuildMemberView.GetNickname(m_selectedUid);
    }

    /// <summary>
    /// isSubAdmin true names the picked member a sub master, false takes it back.
    /// </summary>
    public void OnClickChangeButton(bool isSubAdmin)
    {
        if (0 == m_selectedUid)
        {
            return;
        }

        TMonoSingleton<SocialManager>.Instance.RequestChangeSubAdmin(m_selectedUid, isSubAdmin, (string error) =>
        {
            if (false == string.IsNullOrEmpty(error))
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestChangeSubAdmin failed...\n({0})", error), false);
            }
        });
    }

    public void OnClickCloseButton()
    {
        Display(false);
        if (null != m_closeButtonClicked)
        {
            m_closeButtonClicked();
        }
    }
}
