/*
 * Shows the player's own guild name and description, read from the social manager's guild info,
 * whenever the panel is turned on; the close button hides it again through Display(false).
 */
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;

/// <summary>
/// The guild's name and description, read only.
/// </summary>
public class UIGuildSimpleInformationViewForMember : MonoBehaviour
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textDescription;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
        if (display)
        {
            m_textName.text = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.name;
            m_textDescription.text = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.desc;
        }
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
