// Stand-in for UnityEngine.UI controls (Unity UI): Toggle, Slider, InputField and ScrollRect keep their values and fire their events; a Button is pressed by calling its handler.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        bool m_isOn;
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public bool isOn
        {
            get { return m_isOn; }
            set
            {
                if (m_isOn == value) return;
                m_isOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        float m_value;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public float value
        {
            get { return m_value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == m_value) return;
                m_value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        string m_text = "";
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public TouchScreenKeyboardType keyboardType { get; set; }
        public string text
        {
            get { return m_text; }
            set
            {
                string v = value ?? "";
                if (v == m_text) return;
                m_text = v;
                onValueChanged.Invoke(v);
            }
        }
        /// <summary>
        /// Does nothing in this stub; Unity's ActivateInputField focuses the field.
        /// </summary>
        public void ActivateInputField() { }
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        Vector2 m_position = new Vector2(0f, 1f);
        RectTransform m_content;
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
        public RectTransform content
        {
            get
            {
                // This stub creates a Content child on first read; Unity returns null when no
                // content is set.
                if (m_content == null)
                {
                    m_content = (RectTransform)new GameObject("Content").transform;
                    m_content.SetParent(transform, false);
                }
                return m_content;
            }
            set { m_content = value; }
        }
        /// <summary>
        /// This stub only stores the value and reports it; Unity derives it from the content's
        /// bounds and moves the content when it is set.
        /// </summary>
        public float verticalNormalizedPosition
        {
            get { return m_position.y; }
            set
            {
                if (value == m_position.y) return;
                m_position.y = value;
                onValueChanged.Invoke(m_position);
            }
        }
    }
}
