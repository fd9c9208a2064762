using UnityEngine;

/// <summary>
/// The canvas a battle story is told on. delayTime is how long a creature takes to walk in or out.
/// </summary>
public class StoryCanvas : MonoBehaviour
{
    public float delayTime = 1f;

    [SerializeField]
    private GameObject m_objectBoss = null;

    public void StartStory()
    {
        gameObject.SetActive(true);
    }

    public void ClearBoss()
    {
        m_objectBoss.SetActive(false);
    }
}
