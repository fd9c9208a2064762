/*
 * Shows a guild attendance reward as an icon with an amount that is written to a label and its
 * shadow label. The getters give callers direct access to the underlying image and labels.
 */
using WelriMex.Logic;

using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIGuildAttendanceRewardIcon : MonoBehaviour
{
    [SerializeField]
    private Image m_imageIcon;

    [SerializeField]
    private Text m_textAmount;

    [SerializeField]
    private Text m_textAmountShadow;

    public Image GetImage()
    {
        return m_imageIcon;
    }

    public Text GetText()
    {
        return m_textAmount;
    }

    public Text GetShadowText()
    {
        return m_textAmountShadow;
    }

    public void SetIcon(Sprite sprite)
    {
        m_imageIcon.EnableSprite(sprite, true);
    }

    /// <summary>
    /// Both labels get the same plain number; for example, 25 shows as "25".
    /// </summary>
    public void SetAmount(int amount)
    {
        m_textAmount.text = amount.ToString();
        m_textAmountShadow.text = amount.ToString();
    }
}
