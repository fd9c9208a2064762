using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Owns the battle story canvas, made from Prefabs/StoryCanvas the first time it is asked for.
/// </summary>
public class StoryManager : TMonoSingleton<StoryManager>
{
    private StoryCanvas m_storyCanvas;

    public StoryCanvas GetStoryCanvas()
    {
        if (null == m_storyCanvas)
        {
            m_storyCanvas = InstantiationHelper.Instantiate(ResourceManager.Instance.Load<GameObject>("Prefabs/StoryCanvas")).GetComponent<StoryCanvas>();
        }
        return m_storyCanvas;
    }
}
