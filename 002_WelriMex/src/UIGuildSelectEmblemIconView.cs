/*
 * Lets the player pick a guild emblem from a scrolling grid. Initialize builds one icon per emblem
 * table entry whose sprite loads, and each icon reports clicks to onSelectedGuildEmblemIcon. That
 * handler records the choice, shows it in the preview and moves the border. Display(true)
 * preselects the first icon, and the done button reports the current choice through the select
 * callback and closes. Closing clears the select callback and fires the close callback once, so
 * the owner must register both again for each opening.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using PelbeLor.Library;
using WelriMex.Logic;

public class UIGuildSelectEmblemIconView : MonoBehaviour
{
    [SerializeField] private Image m_imageSelectedEmblemIcon;
    [SerializeField] private ScrollRect m_scrollRect;
    [SerializeField] private GameObject m_objectEmblemIconPrefab;

    /// <summary>
    /// Created only in Initialize, so Display needs Initialize to run first.
    /// </summary>
    private List<UIGuildSelectEmblemIcon> m_icons;

    private System.Action m_closeButtonEvent;
    private System.Action<int, Sprite> m_selectEmblemButtonEvent;

    private int m_currentSelectedId;
    private Sprite m_currentSelectedSprite;

    public void SetCloseButtonEvent(System.Action closeButtonEvent)
    {
        m_closeButtonEvent = closeButtonEvent;
    }

    public void Initialize()
    {
        loadAllEmblemIcon();
    }

    private void loadAllEmblemIcon()
    {
        m_icons = new List<UIGuildSelectEmblemIcon>();
        Dictionary<int, GuildEmblemData> emblemDictionary = LogicDataManager.Instance.GuildEmblemDataStorage.GuildEmblemDataDict;
        foreach (KeyValuePair<int, GuildEmblemData> data in emblemDictionary)
        {
            Sprite sprite = CommonDCUILogic.GetGuildEmblemIcon(data.Value.resource);

            // Entries whose sprite cannot be loaded get no icon, so m_icons can be shorter than
            // the table.
            if (null != sprite)
            {
                UIGuildSelectEmblemIcon emblemIcon = InstantiationHelper.Instantiate<UIGuildSelectEmblemIcon>(m_objectEmblemIconPrefab, m_scrollRect.content, false);

                emblemIcon.SetIcon(data.Key, sprite);
                emblemIcon.SetSelectButtonEvent(onSelectedGuildEmblemIcon);
                emblemIcon.gameObject.SetActive(true);

                m_icons.Add(emblemIcon);
            }
        }
    }

    private void onSelectedGuildEmblemIcon(int id, Sprite sprite)
    {
        m_currentSelectedId = id;
        m_currentSelectedSprite = sprite;
        setCurrentSelectedGuildEmblemIcon(sprite);
        enableCurrentSelectedGuildEmblemIcon(id);
    }

    private void setCurrentSelectedGuildEmblemIcon(Sprite sprite)
    {
        m_imageSelectedEmblemIcon.EnableSprite(sprite, true, 0.8f);
    }

    private void enableCurrentSelectedGuildEmblemIcon(int id)
    {
        for (int i = 0; i < m_icons.Count; i++)
        {
            m_icons[i].Select(m_icons[i].GetId() == id);
        }
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);

        if (display)
        {
            if(0 < m_icons.Count)
            {
                // Simulates a click on the first icon, which also plays the select sound. The
                // click handler never reads eventData, so null is passed.
                m_icons[0].OnPointerClick(null);
            }
        }
        else
        {
            // Both callbacks are one-shot: they are dropped on close.
            m_selectEmblemButtonEvent = null;

            if(null != m_closeButtonEvent)
            {
                m_closeButtonEvent.Invoke();
                m_closeButtonEvent = null;
            }
        }
    }

    public bool IsEnabled()
    {
        return gameObject.activeSelf;
    }

    public void SetSelectEmblemButtonEvent(System.Action<int, Sprite> selectEmblemButtonEvent)
    {
        m_selectEmblemButtonEvent = selectEmblemButtonEvent;
    }

    #region UI Event
    public void OnClickSelectDoneButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);

        if(null != m_selectEmblemButtonEvent)
        {
            m_selectEmblemButtonEvent.Invoke(m_currentSelectedId, m_currentSelectedSprite);
        }

        // Hiding also runs and clears the close callback.
        Display(false);
    }
    #endregion
}
