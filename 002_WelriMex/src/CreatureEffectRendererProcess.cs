/*
 * Spawns a hit effect on the target and places it. Process stops, without running the callback, if
 * the target has no renderer object or is dead. A missing effect type defaults through setType.
 * The effect is anchored at hit_dummy when present and at the renderer transform otherwise, then
 * raised by 0.2. damage_effect also gets a random offset, scale and tilt.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using UnityEngine;

public class CreatureEffectRendererProcess : IProcess
{
    #region member field methods
    // not use constructor
    private CreatureEffectRendererProcess() { }
    public CreatureEffectRendererProcess(Creature attack, Creature target, EffectType type)
	{		
		m_attack = attack;
		m_target = target;
        m_effectType = type;
	}

    /// <summary>
    /// Every branch returns damage_effect, whatever the target's creature type.
    /// </summary>
    WelriMex.Logic.EffectType setType(CreatureAnimationType type)
    {
        switch (type)
        {
            case CreatureAnimationType.kAttack:
            case CreatureAnimationType.kCombo2:
                {
                    if (m_target.GetCreatureType() == CreatureType.kCharacter)
                    {
                        return WelriMex.Logic.EffectType.damage_effect;
                    }
                    else
                    {
                        return WelriMex.Logic.EffectType.damage_effect;
                    }
                }
            case CreatureAnimationType.kCombo3:
            case CreatureAnimationType.kCombo4:
            case CreatureAnimationType.kCombo5: return WelriMex.Logic.EffectType.damage_effect;
            default: return WelriMex.Logic.EffectType.damage_effect;
        }
    }
    #endregion

    #region IProcess
    public void Process(Action callback = null)
    {
        if (null == m_target.GetRenderer().GetObject())
        {
            return;
        }

        if (m_effectType == WelriMex.Logic.EffectType.None)
        {
            CreatureAnimationType animationType = CreatureAnimationType.kAttack;
            m_effectType = setType(animationType);
        }

        if (m_effectType != WelriMex.Logic.EffectType.None)
        {
            // This return also skips the callback, unlike the attack step, whose playEffect
            // returns while its Process still calls back.
            if (m_target.IsDie() == true)
            {
                return;
            }
            EffectBase effectObject = EffectManager.Instance.Spawn(m_effectType);

            if (m_target.GetRenderer().hit_dummy == null)
            {
                effectObject.transform.position = m_target.GetRenderer().GetTransform().position;
            }
            else 
            {
                effectObject.transform.position = m_target.GetRenderer().hit_dummy.position;
            }
            // Raises the anchor by 0.2 in world space. A hit_dummy at y 1.0 ends at 1.2, and a
            // damage_effect then lands between 0.7 and 1.7.
            effectObject.transform.position = new Vector3(effectObject.transform.position.x, effectObject.transform.position.y + 0.2f, effectObject.transform.position.z);
            
            if (m_effectType == WelriMex.Logic.EffectType.damage_effect)
            {
                // Adds a random vertical offset to the world position set above.
                effectObject.transform.position += new Vector3(0, UnityEngine.Random.Range(-0.5f, 0.5f), 0);
                float scale = UnityEngine.Random.Range(0.5f, 0.7f);
                effectObject.transform.localScale = new Vector3(scale, scale, 1);
                // x and y stay at 1. z is an integer from -30 to 29 because the integer
                // Random.Range excludes its max.
                effectObject.transform.localEulerAngles = new Vector3(1, 1, UnityEngine.Random.Range(-30, 30));
            }
            // Play gets no hit_dummy here; placement comes from the world position set above.
            effectObject.Play(m_effectType.ToString(), Vector3.zero);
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
    readonly Creature m_attack;
    readonly Creature m_target;
    
    EffectType m_effectType;
    #endregion
}
