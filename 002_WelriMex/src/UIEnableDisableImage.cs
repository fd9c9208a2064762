using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An image with two sprites: one for the enabled state, one for the disabled state.
/// </summary>
public class UIEnableDisableImage : MonoBehaviour
{
    [SerializeField] private Image m_image;
    [SerializeField] private Sprite m_spriteEnable;
    [SerializeField] private Sprite m_spriteDisable;

    public Image Image { get { return m_image; } }

    public void Enable()
    {
        m_image.sprite = m_spriteEnable;
    }

    public void Disable()
    {
        m_image.sprite = m_spriteDisable;
    }
}
