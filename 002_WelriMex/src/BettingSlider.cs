/*
 * A UI widget that pairs a slider with a text label; callers set either one, reparent the widget,
 * or reset the slider to zero and the text to empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class BettingSlider : MonoBehaviour
{
    [SerializeField] private Slider m_slider;
    [SerializeField] private Text  m_text;

    public void SetDescription( string description )
    {
        m_text.text = description;
    }

    public void SetValue( float value )
    {
        m_slider.value = value;
    }

    public void SetParent(Transform parent)
    {
        this.transform.SetParent(parent);
    }

    public void Clear()
    {
        m_slider.value = 0;
        m_text.text = string.Empty;
    }

}
