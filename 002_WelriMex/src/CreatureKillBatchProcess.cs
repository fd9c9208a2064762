/*
 * Moves creatures to dying after a hit. The attacker is checked first, since reflect may have
 * killed it, and then the target. The callback runs only when the target has died.
 */
using PelbeLor.Library;
using System;
using UnityEngine;

public class CreatureKillBatchProcess : IProcess
{
    #region member field methods
    // not use constructor
    private CreatureKillBatchProcess() { }
    public CreatureKillBatchProcess(Creature attacker, Creature target)
    {
        m_attacker = attacker;
        m_target = target;
    }
    #endregion

    #region IProcess
    public void Process(Action callback = null)
    {
        if (m_attacker.IsDie())
        {
            // The attacker is checked against both dying and die so that a finished death is not
            // restarted. The target below is checked only against dying.
            if(m_attacker.GetState() != CreatureState.kDying && m_attacker.GetState() != CreatureState.kDie)
            {
                m_attacker.ChangeState(CreatureState.kDying);
            }
        }

        // A living target returns here, so the callback is not run.
        if (m_target.IsDie() == false)
        {
            return;
        }

        if (m_target.GetState() != CreatureState.kDying)
        {
            m_target.ChangeState(CreatureState.kDying);
        }        

        if (callback != null)
        {
            callback();
        }
    }

    public void Stop() { }
    public void Pause(float time) { }
    #endregion

    #region member fields
    readonly Creature m_attacker;
    readonly Creature m_target;
    GameObject m_effect = null;
    #endregion
}
