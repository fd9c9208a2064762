using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;

/// <summary>
/// The guild's name and description for its admins: the description can be edited, and the
/// buttons of the guild main view change name, emblem, master and sub masters.
/// </summary>
public class UIGuildSimpleInformationViewForMaster : MonoBehaviour
{
    [SerializeField] private Text m_textName;
    public InputField m_inputFieldDescription;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
        if (display)
        {
            m_textName.text = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.name;
            m_inputFieldDescription.text = TMonoSingleton<SocialManager>.Instance.MyGuildInfo.desc;
        }
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
