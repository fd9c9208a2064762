/*
 * Shows a creature being hit by starting the looping hit animation when the state begins; the
 * other callbacks are empty and the state can be interrupted.
 */
using WelriMex.Logic;
using PelbeLor.Library;

public class CreatureDamagedProcessor : IStateProcessor
{
    private Creature m_parent;
    private UnityEngine.GameObject effect;

    private CreatureDamagedProcessor()
    {
    }

    public CreatureDamagedProcessor(Creature parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        m_parent.GetRenderer().Play(CreatureAnimationType.kHit, true);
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
