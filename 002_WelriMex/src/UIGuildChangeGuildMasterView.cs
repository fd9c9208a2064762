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

    private ulong m_selectedUid;

    public void Initialize()
    {
        gameObject.SetActive(false);
    }

    public void Display(bool display)
    {
        m_selectedUid = 0;
        m_textSelectedMember.text = string.Empty;
        gameObject.SetActive(display);
    }

    /// <summary>
    /// index is the row in the guild's member list.
    /// </summary>
    public void OnClickMemberButton(int index)
    {
        m_selectedUid = TMonoSingleton<SocialManager>.Instance.MyGuildMemberList[index].uid;
        m_textSelectedMember.text = m_selectedUid.ToString();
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
