using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// Hands the guild to another member: a member row is picked, and change asks the server.
/// </summary>
public class UIGuildChangeGuildMasterView : MonoBehaviour
{
    [SerializeField] private Text m_textSelectedMember;
    [SerializeField] private Text m_textMembers;

    private readonly List<GuildMemberInfo> m_members = new List<GuildMemberInfo>();
    private ulong m_selectedUid;

    public void Initialize()
    {
        gameObject.SetActive(false);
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

    public void OnClickChangeButton()
    {
        if (0 == m_selectedUid)
        {
            return;
        }

        TMonoSingleton<SocialManager>.Instance.RequestChangeAdmin(m_selectedUid, (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                OnClickCloseButton();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestChangeAdmin failed...\n({0})", error), false);
            }
        });
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
