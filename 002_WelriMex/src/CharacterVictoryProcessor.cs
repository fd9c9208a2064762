/*
 * Handles a character's victory state by starting the looping win animation when the state begins;
 * the other state callbacks do nothing.
 */
using PelbeLor.Library;

public class CharacterVictoryProcessor : IStateProcessor
{
    private Character m_parent;

    private CharacterVictoryProcessor()
    {
    }

    public CharacterVictoryProcessor(Character parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        m_parent.GetRenderer().Play(CreatureAnimationType.kWin, true);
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
