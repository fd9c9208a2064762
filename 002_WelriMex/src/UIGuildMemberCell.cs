using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// One row of the guild's members or applicants; pressing it opens the player's profile with the
/// guild actions (accept, reject, kick, leave) that apply.
/// </summary>
public class UIGuildMemberCell : MonoBehaviour
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textDescription;

    private PlayerInfo m_playerInfo;

    public void SetPlayer(PlayerInfo playerInfo, string description)
    {
        m_playerInfo = playerInfo;
        m_textName.text = string.Format("<color=#FFCC02FF>Lv.{0}</color> {1}", playerInfo.level, playerInfo.nickname);
        m_textDescription.text = description;
    }

    public void OnClickProfileButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        TMonoSingleton<UIManager>.Instance.PopupController.DisplayUserProfilePopup(m_playerInfo, UIUserProfilePopup.PopupType.Guild);
    }
}
