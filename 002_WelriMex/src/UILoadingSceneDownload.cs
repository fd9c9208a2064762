/*
 * Drives the download loading screen: a progress bar with text and a paged story read from
 * DownloadStoryTellingData. DisplayDownloadUI must run before any button or before DrawProgress
 * reports completion, since both read the story data. Each page change goes through setDetailData,
 * which may fade, refreshes the buttons and restarts a 10-second auto-advance timer. The task-done
 * action runs only once the download is done, from the start button or from the image on the last
 * page.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UILoadingSceneDownload : MonoBehaviour
{
    #region member fields
    #region UI

    [SerializeField]
    private Slider m_sliderProgress = null;

    [SerializeField]
    private Text m_textProgress = null;

    [SerializeField]
    private Text m_textProgressShadow = null;

    [SerializeField]
    private Text m_textDialog = null;

    [SerializeField]
    private Text m_textDialogShadow = null;

    [SerializeField]
    private GameObject m_objectLeftButton = null;

    [SerializeField]
    private GameObject m_objectRightButton = null;

    [SerializeField]
    private GameObject m_objectSkipButton = null;

    [SerializeField]
    private GameObject m_objectStartButton = null;

    [SerializeField]
    private Image m_imageBackground = null;

    [SerializeField]
    private Image m_imageFadeInOut = null;
    #endregion UI
    
    private Action m_taskDone = null;

    private bool m_downloadDone = false;

    DownloadStoryTellingData m_downloadStoryTellingData = null;

    /// <summary>
    /// Index into detailDataList. It is kept in range by which arrow buttons are shown; the click
    /// handlers do not check it.
    /// </summary>
    int m_currentDetailIndex = 0;
    #endregion member fields

    public void SetTaskDoneAction(Action taskDone)
    {        
        m_taskDone = taskDone;
    }

    public void Initialized()
    {
        this.GetComponent<Canvas>().worldCamera = CommonDCUILogic.FindCameraForLayer(this.gameObject.layer);

        m_downloadDone = false;

        m_sliderProgress.value = 0f;
        m_textProgress.text = string.Empty;
        m_textProgressShadow.text = string.Empty;
    }

    public void DrawProgress(float progress, int loaded, int total)
    {
        m_sliderProgress.value = progress;
        // progress is a 0–1 fraction that P0 multiplies by 100 and rounds. 0.4 with 12 of 30 shows
        // about 40% (12/30), with a culture-dependent percent layout.
        string progressText = String.Format("{0:P0} ({1}/{2})", progress, loaded, total);
        m_textProgress.text = progressText;
        m_textProgressShadow.text = progressText;

        // Completion is decided by the counts, not by progress. Once done, the slider and shadow
        // text hide and the buttons refresh so skip or start can appear.
        m_downloadDone = loaded == total;
        if(m_downloadDone)
        {
            m_sliderProgress.gameObject.SetActive(false);
            m_textProgressShadow.gameObject.SetActive(false);

            setArrowButtons();
        }
    }

    public void DisplayDownloadUI(int startDownloadStoryTellingDataId) {
        m_downloadStoryTellingData = TMonoSingleton<LogicDataManager>.Instance.DownloadStoryTellingDataStorage.DownloadStoryTellingDataDict[startDownloadStoryTellingDataId];
        // The sound name is parsed by name into CommonAudioClip; Enum.Parse throws when no member
        // matches.
        TMonoSingleton<SoundManager>.Instance.PlayBGM(DCAudioClipBox.GetAudioClip((CommonAudioClip)Enum.Parse(typeof(CommonAudioClip), m_downloadStoryTellingData.sound)));

        m_currentDetailIndex = 0;
        DownloadStoryTellingDetailData detailData = m_downloadStoryTellingData.detailDataList[m_currentDetailIndex];
        // The first page is its own fade source, so a FadeOut first page fades in.
        setDetailData(detailData, detailData);
    }

    /// <summary>
    /// The fade is chosen by the page being left, passed second, while the content comes from the
    /// new page. Right and skip use the new page for both.
    /// </summary>
    public void OnClickLeftArrowButton()
    {
        DownloadStoryTellingDetailData currentDetailData = m_downloadStoryTellingData.detailDataList[m_currentDetailIndex];
        m_currentDetailIndex--;
        DownloadStoryTellingDetailData detailData = m_downloadStoryTellingData.detailDataList[m_currentDetailIndex];
        setDetailData(detailData, currentDetailData);            
    }

    public void OnClickRightArrowButton()
    {        
        m_currentDetailIndex++;        
        DownloadStoryTellingDetailData detailData = m_downloadStoryTellingData.detailDataList[m_currentDetailIndex];
        setDetailData(detailData, detailData);        
    }

    private void setDetailData(DownloadStoryTellingDetailData detailData, DownloadStoryTellingDetailData DetailDataForFadeInOut)
    {
        if (DetailDataForFadeInOut.page_type == (int)StoryTellingDetailPageType.FadeOut)
        {
            // effect_duration is in milliseconds. 2000 gives 2 s: about 1 s to opaque, then drawUI
            // swaps the content while the page is hidden, then about 1 s back.
            StartCoroutine(FadeInOut(DetailDataForFadeInOut.effect_duration * 0.001f, () => drawUI(detailData)));
        }
        else
        {
            drawUI(detailData);
        }

        // The buttons and the timer update at once, even while a fade is still running.
        setArrowButtons();
        playAutoSkipTimer();
    }

    private void drawUI(DownloadStoryTellingDetailData detailData)
    {
        setDialog(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(detailData.dialog));
        setBackgroundImage(detailData.image);
    }

    private void setDialog(string dialog)
    {
        m_textDialog.text = dialog;
        m_textDialogShadow.text = dialog;
    }

    private void setBackgroundImage(string imageName)
    {
        m_imageBackground.EnableSprite(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/Prologue/{0}", imageName)));
    }

    private void setArrowButtons()
    {
        // Example with 4 pages, index 3 and the download done: left is shown, right and skip are
        // hidden, and start is shown.
        m_objectLeftButton.SetActive(m_currentDetailIndex > 0);
        m_objectRightButton.SetActive(m_currentDetailIndex < m_downloadStoryTellingData.detailDataList.Count - 1);

        m_objectSkipButton.SetActive(m_downloadDone && m_currentDetailIndex < m_downloadStoryTellingData.detailDataList.Count - 1);
        m_objectStartButton.SetActive(m_downloadDone && m_currentDetailIndex == m_downloadStoryTellingData.detailDataList.Count - 1);
    }

    private IEnumerator FadeInOut(float duration, Action fadeInDone)
    {
        // Catches clicks during the fade; it is released only after the fade back to transparent
        // ends.
        m_imageFadeInOut.raycastTarget = true;

        Color color = m_imageFadeInOut.color;

        float durationForFadeIn = duration * 0.5f;
        float durationForFadeOut = duration * 0.5f;
        
        // Starts from the overlay's current alpha and stops on the first frame that reaches 1.
        while (color.a < 1.0f)
        {
            color.a += Time.deltaTime / durationForFadeIn;
            m_imageFadeInOut.color = color;            

            yield return null;
        }

        if (fadeInDone != null)
        {
            fadeInDone();
        }

        while (color.a > 0f)
        {
            color.a -= Time.deltaTime / durationForFadeOut;
            m_imageFadeInOut.color = color;
            yield return null;
        }

        m_imageFadeInOut.raycastTarget = false;        
    }

    private void playAutoSkipTimer()
    {
        // Stopping by name only affects coroutines started by name, which is why the timer is also
        // started with the string overload. Every page change restarts the full 10 s.
        StopCoroutine("autoSkipTimer");
        StartCoroutine("autoSkipTimer");
    }

    private IEnumerator autoSkipTimer()
    {
        yield return new WaitForSeconds(10);

        // Advances only while a later page exists. The advance goes through setDetailData, which
        // restarts this timer, so pages keep moving every 10 s until the last one.
        if (m_objectRightButton.activeSelf)
        {
            OnClickRightArrowButton();
        }
    }

    public void OnClickImageButton()
    {
        // On the last page the task runs only if the download is done; before that, a click there
        // does nothing.
        if(m_currentDetailIndex == m_downloadStoryTellingData.detailDataList.Count - 1 && m_downloadDone)
        {
            if (m_taskDone != null)
            {
                m_taskDone();
            }
        }
        else if (m_objectRightButton.activeSelf)
        {
            OnClickRightArrowButton();
        }
    }

    /// <summary>
    /// Jumps to the last page, which uses its own fade setting.
    /// </summary>
    public void OnClickSkipButton()
    {
        m_currentDetailIndex = m_downloadStoryTellingData.detailDataList.Count - 1;
        DownloadStoryTellingDetailData detailData = m_downloadStoryTellingData.detailDataList[m_currentDetailIndex];
        setDetailData(detailData, detailData);
    }

    public void OnClickStartButton()
    {
        // Does not check the page index; only completion matters here.
        if(m_downloadDone)
        {
            if (m_taskDone != null)
            {
                m_taskDone();
            }
        }
    }
}
