using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// A stage on the story chapter map: its number, a boss or middle-boss mark, a cleared flag, and
/// locked or hidden states; a tap selects the stage on the map.
/// </summary>
public class UIDungeonIcon : MonoBehaviour
{
    [SerializeField] private Text m_textStageNumber;
    [SerializeField] private GameObject m_objectBoss;
    [SerializeField] private GameObject m_objectMiddleBoss;
    [SerializeField] private GameObject m_objectClearFlag;
    [SerializeField] private GameObject m_objectLock;
    [SerializeField] private Animator m_animator;

    private int m_index;

    /// <summary>
    /// False when the stage is locked or missing.
    /// </summary>
    public bool IsEnable { get; private set; }

    public void Initialize(int index)
    {
        m_index = index;
        ClearView();
    }

    public void SetPosition(Vector2 position)
    {
        ((RectTransform)transform).anchoredPosition = position;
    }

    public void SetView(StageData stageData, int chapterNumber, int stageNumber, bool isBoss, bool isMiddleBoss, bool isClear)
    {
        gameObject.SetActive(true);
        IsEnable = true;
        m_textStageNumber.text = string.Format("{0}-{1}", chapterNumber % 100, stageNumber);
        m_objectBoss.SetActive(isBoss);
        m_objectMiddleBoss.SetActive(isMiddleBoss);
        m_objectClearFlag.SetActive(isClear);
        m_objectLock.SetActive(false);
    }

    public void DisableView()
    {
        IsEnable = false;
        m_objectLock.SetActive(true);
    }

    /// <summary>
    /// Hides the icon of a stage the chapter doesn't have.
    /// </summary>
    public void ClearView()
    {
        IsEnable = false;
        gameObject.SetActive(false);
    }

    public void PlayFlagAnimation()
    {
        if (m_objectClearFlag.activeSelf)
        {
            m_animator.Play("Flag", 0, 0f);
        }
    }

    public void PlayOpenStageAnimation()
    {
        if (IsEnable && !m_objectClearFlag.activeSelf)
        {
            m_animator.Play("OpenStage", 0, 0f);
        }
    }

    public void OnClickIcon()
    {
        GetComponentInParent<UIStoryDungeonMap>().Selected(m_index + 1);
    }
}
