/*
 * Brings a creature on screen at the start of a story step: Begin moves its transform, and when
 * the move finishes the story canvas starts the story.
 */
using PelbeLor.Library;

public class CreatureAppearProcessor : IStateProcessor
{
    private Creature m_parent;

    private CreatureAppearProcessor()
    {
    }

    public CreatureAppearProcessor(Creature parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        // Uses (1,0,0) in the slot where CreatureResetProcessor passes initPos. The duration comes
        // from the story canvas delayTime, and the callback runs endMove when the move ends.
        new MovePositionComponent(m_parent.GetRenderer().GetTransform(), new UnityEngine.Vector3(1f, 0, 0), UnityEngine.Vector2.zero, TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().delayTime, 0, false, true, () =>
        {
            endMove();
        });
    }
    
    private void endMove()
    {
        TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().StartStory();
    }

    public void Update(float dt)
    {    
    }
        
    public void End()
    {
    }

    public bool IsInterruptable()
    {
        return true;
    }

    public void Pause(float time)
    {
    }

    #endregion
}
