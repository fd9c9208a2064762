/*
 * A process step that keeps a creature reference; Process only runs the optional callback, and
 * Stop and Pause do nothing.
 */
using PelbeLor.Library;
using System;
using UnityEngine;

public class CreatureApplyPropertyRendererProcess : IProcess
{
    #region member field methods
    private CreatureApplyPropertyRendererProcess()
    {
    }

    public CreatureApplyPropertyRendererProcess(Creature creature)
    {
        m_creature = creature;
    }
    #endregion

    #region IProcess
    public void Process(Action callback = null)
    {        
        if (callback != null)
        {
            callback();
        }
    }

    public void Stop()
    {        
    }

    public void Pause(float time)
    {        
    }
    #endregion

    #region member fields
    /// <summary>
    /// Set once by the public constructor; none of the shown methods read it.
    /// </summary>
    readonly Creature m_creature;
    #endregion
}
