/*
 * Sends a creature off screen to end a story step. It first switches the creature to the run
 * state, then moves it; when the move finishes, the boss is cleared from the story canvas and the
 * story starts again.
 */
using PelbeLor.Library;

public class CreatureDisappearProcessor : IStateProcessor
{
    private Creature m_parent;

    private CreatureDisappearProcessor()
    {
    }

    public CreatureDisappearProcessor(Creature parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        m_parent.ChangeState(CreatureState.kRun, false);

        // Uses (10,3,0) in the destination slot and the story canvas delayTime as the duration.
        new MovePositionComponent(m_parent.GetRenderer().GetTransform(), new UnityEngine.Vector3(10, 3f, 0), UnityEngine.Vector2.zero, TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().delayTime, 0, false, true, () =>
        {
            endMove(); 
        });
    }
    
    private void endMove()
    {
        // The boss is cleared before StartStory so the story does not start while the boss is
        // still shown.
        TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().ClearBoss();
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
