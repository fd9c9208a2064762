/*
 * Shows whether the repeated story run is still playing and how many repeats it made, both set in
 * DrawPopup; okay reports button index 1 before the stored action runs, and a null action is
 * skipped.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Result of the repeated story runs; okay runs the caller's action and closes it.
/// </summary>
public class UIRepeatStortDungeonHistoriesPopup : UIPopupBase
{
    [SerializeField] private Text m_textRepeatCount;
    [SerializeField] private GameObject m_objectPlaying;

    private Action m_okayButtonClicked;

    public void DrawPopup(bool isPlaying, Action okayButtonClicked)
    {
        m_okayButtonClicked = okayButtonClicked;
        m_objectPlaying.SetActive(isPlaying);
        RepeatStoryDungeonData data = DungeonManager.Instance.repeatStoryDungeonData;
        // With no repeat data the count shows 0.
        m_textRepeatCount.text = data == null ? "0" : data.RepeatCount.ToString();
    }

    public void OkayButtonClicked()
    {
        buttonClickEvent(1);
        if (null != m_okayButtonClicked)
        {
            m_okayButtonClicked();
        }
    }
}
