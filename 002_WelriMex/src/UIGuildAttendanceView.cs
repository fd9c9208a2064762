using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The guild attendance panel: check in once a day for guild points.
/// </summary>
public class UIGuildAttendanceView : MonoBehaviour
{
    [SerializeField] private GameObject m_objectAttended;

    public void Initialize()
    {
        gameObject.SetActive(false);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void OnClickAttendanceButton()
    {
        TMonoSingleton<SocialManager>.Instance.RequestGuildAttendance((string error, WelriMex.Logic.GuildAttendanceResult result) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                m_objectAttended.SetActive(true);
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("RequestGuildAttendance failed...\n({0})", error), false);
            }
        });
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
