/*
 * Keeps a character standing during battle by starting the looping stand animation when its state
 * begins; it has no per-frame work and can always be interrupted.
 */
using PelbeLor.Library;

public class CharacterBattleIdleProcessor : IStateProcessor
{
    private Character m_parent;

    private CharacterBattleIdleProcessor()
    {
    }

    public CharacterBattleIdleProcessor(Character parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        // The stand animation is started only when the renderer is not already on "kstand", so a
        // loop that is already running is not restarted from its first frame.
        if (!m_parent.GetRenderer().GetAnimationName().Equals("kstand"))
            m_parent.GetRenderer().Play(CreatureAnimationType.kStand, true);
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
