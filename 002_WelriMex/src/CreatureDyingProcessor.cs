/*
 * Plays a creature's dying animation and, after it ends plus half a second, moves the creature
 * into the final kDie state handled by CreatureDieProcessor. The state can't be interrupted while
 * it waits.
 */
using PelbeLor.Library;

public class CreatureDyingProcessor : IStateProcessor
{
    private Creature m_parent;
    private UpdateTimer m_timer;
    
    private CreatureDyingProcessor()
    {
    }

    public CreatureDyingProcessor(Creature parent)
    {
        m_parent = parent;
        m_timer = new UpdateTimer();
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        var dieAnimationType = CreatureAnimationType.kDie;
        // Characters use the kDie2 clip and everything else uses kDie; CreatureDieProcessor plays
        // the same kDie2 for characters.
        if (m_parent.GetCreatureType() == WelriMex.Logic.CreatureType.kCharacter)
        {
            dieAnimationType = CreatureAnimationType.kDie2;
        }

        m_parent.GetRenderer().Play(dieAnimationType, true);
        
        // The wait is the clip length plus 0.5 s, so a 1.2 s clip switches state after 1.7 s.
        var time = m_parent.GetRenderer().GetLenth(dieAnimationType) + 0.5f;
        m_timer.Start(time, () =>
        {
            if (null != m_parent)
            {
                m_parent.ChangeState(CreatureState.kDie, true);
            }
        });
    }

    public void Update(float dt)
    {    
    }
        
    public void End()
    {
    }

    public bool IsInterruptable()
    {
        return false;
    }

    public void Pause(float time)
    {
    }

    #endregion
}
