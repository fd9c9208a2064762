/*
 * Puts a character into its running state: each time the state begins it plays the move sound
 * effect once and starts the looping run animation.
 */
using PelbeLor.Library;

public class CharacterRunProcessor : IStateProcessor
{
    private Character m_parent;

    private CharacterRunProcessor()
    {
    }

    public CharacterRunProcessor(Character parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        // The sound is played on every Begin, so entering the run state twice plays it twice.
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_move));
        m_parent.GetRenderer().Play (CreatureAnimationType.kRun, true);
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
