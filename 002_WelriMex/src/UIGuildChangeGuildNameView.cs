using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks for the guild's new name; change hands it to the event the guild main view set.
/// </summary>
public class UIGuildChangeGuildNameView : MonoBehaviour
{
    [SerializeField] private InputField m_inputFieldName;

    private Action<string> m_changeButtonClicked;

    public void Initialize()
    {
        gameObject.SetActive(false);
    }

    public void SetChangeButtonEvent(Action<string> changeButtonClicked)
    {
        m_changeButtonClicked = changeButtonClicked;
    }

    public void Display(bool display)
    {
        m_inputFieldName.text = string.Empty;
        gameObject.SetActive(display);
    }

    public void OnClickChangeButton()
    {
        if (string.IsNullOrEmpty(m_inputFieldName.text))
        {
            return;
        }
        m_changeButtonClicked(m_inputFieldName.text);
    }

    public void OnClickCloseButton()
    {
        Display(false);
    }
}
