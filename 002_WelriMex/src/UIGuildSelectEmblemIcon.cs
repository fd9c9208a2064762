/*
 * Shows one clickable emblem in the picker grid. SetIcon stores its table id and sprite, a pointer
 * click passes both to the registered callback and then plays the item-select sound, and Select
 * shows or hides the highlight border.
 */
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using UnityEngine.EventSystems;

public class UIGuildSelectEmblemIcon : MonoBehaviour, IPointerClickHandler
{
    [SerializeField] private Image m_imageIcon;
    [SerializeField] private Image m_imageEnableBorder;

    private int m_id;
    private Sprite m_sprite;
    private System.Action<int, Sprite> m_selectButtonEvent;

    public int GetId()
    {
        return m_id;
    }

    public void SetIcon(int id, Sprite sprite)
    {
        m_id = id;
        m_sprite = sprite;

        setIcon(sprite);
    }

    private void setIcon(Sprite sprite)
    {
        m_imageIcon.EnableSprite(sprite, true, 0.67f);
    }

    public void Select(bool selected)
    {
        m_imageEnableBorder.enabled = selected;
    }

    public void SetSelectButtonEvent(System.Action<int, Sprite> selectButtonEvent)
    {
        m_selectButtonEvent = selectButtonEvent;
    }

    /// <summary>
    /// A click is ignored when no callback is set. eventData is never read, so callers may pass
    /// null.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (null != m_selectButtonEvent)
        {
            m_selectButtonEvent.Invoke(m_id, m_sprite);

            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect), null, 1f, -1f, false, 0f);
        }
    }
}
