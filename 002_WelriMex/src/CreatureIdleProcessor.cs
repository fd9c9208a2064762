/*
 * Puts a creature into its idle state by starting the looping idle animation, unless it is already
 * showing a battle idle or stand clip.
 */
using UnityEngine;
using PelbeLor.Library;

public class CreatureIdleProcessor : IStateProcessor
{
    private Creature m_parent;

    private CreatureIdleProcessor()
    {
    }

    public CreatureIdleProcessor(Creature parent)
    {
        m_parent = parent;
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        // Since CharacterRenderer maps kIdle to "kstand", a character already standing keeps its
        // running loop.
        if ("kBattleIdle" != m_parent.GetRenderer().GetAnimationName() && "kstand" != m_parent.GetRenderer().GetAnimationName())
        {
            m_parent.GetRenderer().Play(CreatureAnimationType.kIdle, true);
        }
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
