using System.Collections;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The overlay a tutorial runs on: it plays the tutorial's contents in order (each shows its message after
/// its delay and stays until the player's tap moves it on), then ends the tutorial as
/// its data says: the next tutorial named is the tutorial battle, or the clear request is sent (end 0), or
/// the tutorial stays until its dungeon is over (end 1, cleared by the dungeon's completion).
/// </summary>
[RequireComponent(typeof(Canvas))]
public class TutorialCanvas : MonoBehaviour
{
    [SerializeField] private GameObject m_objectTouchGuide;
    [SerializeField] private GameObject m_objectMessageView;
    [SerializeField] private Text m_textPortraitName;
    [SerializeField] private Text m_textMessage;

    private TutorialType m_tutorialType = TutorialType.kInvalid;
    private TutorialData m_data;
    private int m_contentsIndex;
    private bool m_isContentsShown;

    public void DoTutorial(TutorialType type)
    {
        m_tutorialType = type;
        m_data = TMonoSingleton<LogicDataManager>.Instance.TutorialDataStorage.TutorialDataDict[(int)type];
        m_data.contents.Sort((x, y) => x.order.CompareTo(y.order));
        gameObject.SetActive(true);
        m_objectTouchGuide.SetActive(true);

        StopAllCoroutines();
        m_contentsIndex = 0;
        StartCoroutine(playContents());
    }

    public TutorialType GetTutorialType()
    {
        return m_tutorialType;
    }

    /// <summary>
    /// The player's tap, on the overlay or on a card in the tutorial battle: a shown line that waits for
    /// a tap (or for a skill card) moves on.
    /// </summary>
    public void OnDelayAction()
    {
        if (m_isContentsShown && ((TutorialWaitType)m_data.contents[m_contentsIndex].wait_type == TutorialWaitType.kNone || (TutorialWaitType)m_data.contents[m_contentsIndex].wait_type == TutorialWaitType.kSkill))
        {
            m_objectTouchGuide.SetActive(false);
            m_contentsIndex++;
            StopAllCoroutines();
            StartCoroutine(playContents());
        }
    }

    private IEnumerator playContents()
    {
        m_isContentsShown = false;
        m_objectMessageView.SetActive(false);
        if (m_contentsIndex >= m_data.contents.Count)
        {
            finishContents();
            yield break;
        }

        TutorialContents contents = m_data.contents[m_contentsIndex];
        yield return new WaitForSeconds(contents.delay_time);

        StringBagStorage strings = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage;
        m_textPortraitName.text = strings.GetString(contents.portrait_name);
        m_textMessage.text = strings.GetString(contents.center_message);
        m_objectMessageView.SetActive(true);
        m_isContentsShown = true;
    }

    private void finishContents()
    {
        m_objectTouchGuide.SetActive(false);
        TutorialManager tutorialManager = TMonoSingleton<TutorialManager>.Instance;
        if (m_data.next_tutorial == (int)TutorialType.kTutorial)
        {
            TMonoSingleton<DungeonManager>.Instance.EnterTutorial();
        }
        else if (m_data.end == 0)
        {
            tutorialManager.RequestTutorialResult(() => tutorialManager.TutorialReset());
        }
        else if (m_data.end == 1)
        {
            StartCoroutine(waitForDungeonEnd());
        }
        else
        {
            tutorialManager.TutorialReset();
        }
    }

    private IEnumerator waitForDungeonEnd()
    {
        yield return new WaitUntil(() => null == TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon());
        TMonoSingleton<TutorialManager>.Instance.TutorialReset();
    }
}
