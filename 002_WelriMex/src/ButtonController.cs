using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a button on or off; a disabled button can't be pressed and is greyed.
/// </summary>
public class ButtonController : MonoBehaviour
{
    [SerializeField] private Button m_button;
    [SerializeField] private Image m_imageDisable;

    public void EnableButton()
    {
        m_button.interactable = true;
        m_imageDisable.enabled = false;
    }

    public void DisableButton()
    {
        m_button.interactable = false;
        m_imageDisable.enabled = true;
    }
}
