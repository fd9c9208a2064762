using UnityEngine;

/// <summary>
/// The overlay a tutorial runs on: it knows which tutorial plays and shows the touch guide until
/// the delayed step is done.
/// </summary>
[RequireComponent(typeof(Canvas))]
public class TutorialCanvas : MonoBehaviour
{
    [SerializeField] private GameObject m_objectTouchGuide;

    private TutorialType m_tutorialType = TutorialType.kInvalid;

    public void DoTutorial(TutorialType type)
    {
        m_tutorialType = type;
        gameObject.SetActive(true);
        m_objectTouchGuide.SetActive(true);
    }

    public TutorialType GetTutorialType()
    {
        return m_tutorialType;
    }

    public void OnDelayAction()
    {
        m_objectTouchGuide.SetActive(false);
    }
}
