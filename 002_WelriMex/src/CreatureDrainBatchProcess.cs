/*
 * Heals the attacker by a fixed drain amount. Process checks that the attacker still has a
 * renderer object, fetches the in-game UI and hands it to drainApply. drainApply calls playEffect
 * and then HealHp with the stored value, and Process then runs the optional callback.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using UnityEngine;
using UnityEngine.UI;

public class CreatureDrainBatchProcess : IProcess
{
    #region member field methods
    // not use constructor
    private CreatureDrainBatchProcess() { }
    public CreatureDrainBatchProcess(Creature attacker, float drainValue, EffectType effectType)
    {
        m_attacker = attacker;
        m_drainValue = drainValue;
        m_effectType = effectType;
    }

    private void drainApply(UIInGame gameUI)
    {
        playEffect();
        // The drain value is applied as given, with no scaling or clamping in this class.
        m_attacker.HealHp(m_drainValue);
    }

    private void playEffect()
    {
    }
    
    /// <summary>
    /// Every case returns damage_effect.
    /// </summary>
    private WelriMex.Logic.EffectType setType(CreatureAnimationType type)
    {
        switch (type)
        {
            case CreatureAnimationType.kAttack:
            case CreatureAnimationType.kCombo2: return WelriMex.Logic.EffectType.damage_effect;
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
        // Returns without healing and without running the callback when the attacker has no
        // renderer object.
        if (null == m_attacker.GetRenderer().GetObject())
        {
            return;
        }

        UIInGame gameUI = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;       
        drainApply(gameUI);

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
    readonly float m_drainValue;

    EffectType m_effectType;
    #endregion
}
