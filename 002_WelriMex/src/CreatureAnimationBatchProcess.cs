/*
 * A process step with no work of its own: the target is ignored, Stop and Pause are empty, and
 * Process only runs the callback if one is given.
 */
using PelbeLor.Library;
using System;
using UnityEngine;


public class CreatureAnimationBatchProcess : IProcess
{
    #region Member Field Methods
    private CreatureAnimationBatchProcess() { }
    public CreatureAnimationBatchProcess(Creature target) { }
    #endregion

    #region IProcess
    public void Process(Action callback = null)
    {

        if( callback != null )
        {
            callback();
        }
    }

    public void Stop() { }
    public void Pause(float time) { }
    #endregion
}
