/*
 * Applies one hit from an attacker to a target. Process first checks that the target still has a
 * renderer object. damageApply then picks the damage, plays a hit effect, lowers hp, and switches
 * a surviving target to damaged. Damage to the character passes through dodge, defence and
 * deck-card passives. Damage to a monster can reflect back onto the attacker and is added to the
 * dungeon's damage totals.
 */
using WelriMex;
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class CreatureAttackBatchProcess : IProcess
{
    #region member field methods
    // not use constructor
    private CreatureAttackBatchProcess() { }
    public CreatureAttackBatchProcess(Creature attacker, Creature target, float skillDamage, EffectType effectType, bool dead, float constantDamage)
    {
        m_attacker = attacker;
        m_target = target;
        m_skillDamage = skillDamage;
        m_constantDamage = constantDamage;
        m_effectType = effectType;
        m_dead = dead;
    }

    /// <summary>
    /// A non-zero constantDamage is used as it is and skips damageCalc, so there is no dodge,
    /// defence, reflect or dungeon total. Against the character, skillDamage is a percent of
    /// monster Attack: Attack 200 with skillDamage 150 gives 300 before reductions. Against a
    /// monster, skillDamage itself is the raw damage.
    /// </summary>
    void damageApply(GameObject targetObject, bool targetIsPlayer)
    {
        float damage = m_skillDamage;
        if (m_constantDamage != 0.0f)
        {
            damage = m_constantDamage;
        }
        else if (targetIsPlayer)
        {
            // This path requires the attacker to be a Monster, because the as-cast result is
            // dereferenced.
            damage = (m_attacker as Monster).Attack * m_skillDamage * 0.01f; //스킬: 몬스터 공격력의 x% ((float)m_skillDamage * 0.01f)
            damage = damageCalc(damage, targetObject);
        }
        else
        {
            damage = damageCalc(damage, targetObject);
        }

        // The effect plays before hp drops, so playEffect's IsDie check sees the target as it was
        // before this hit.
        playEffect();
        m_target.DecreaseHp(damage, m_dead);
        // A target killed by this hit keeps its state here; the kill step added after this one
        // moves it to dying.
        if (!m_target.IsDie())
        {
            m_target.ChangeState(CreatureState.kDamaged);
        }
    }

    /// <summary>
    /// With no type given, setType yields damage_effect, so an effect is always attempted. It is
    /// skipped for a dead target or a null spawn. damage_effect gets a local y offset in -0.5..0.5,
    /// a scale in 0.5..0.7 and a z rotation of -30..29, because the integer Random.Range excludes
    /// its max.
    /// </summary>
    private void playEffect()
    {
        // set default EffectType
        if( m_effectType == EffectType.None)
        {
            CreatureAnimationType animationType = CreatureAnimationType.kAttack;
            m_effectType = setType(animationType);
        }

        if (m_effectType != WelriMex.Logic.EffectType.None)
        {
            if (m_target.IsDie() == true)
            {
                return;
            }
            EffectBase effectObject = EffectManager.Instance.Spawn(m_effectType);
            if( effectObject == null)
            {
                return;
            }

            if( m_effectType == EffectType.damage_effect )
            {                
                effectObject.transform.localPosition = new Vector3( 0, Random.Range( -0.5f, 0.5f ), 0 );
                float scale = Random.Range( 0.5f, 0.7f );
                effectObject.transform.localScale = new Vector3( scale, scale, 1 );
                effectObject.transform.localEulerAngles = new Vector3( 1, 1, Random.Range( -30, 30 ) );
            }
            effectObject.Play(m_effectType.ToString(), Vector3.zero, m_target.GetRenderer().hit_dummy);
        }
    }

    /// <summary>
    /// CheckDodge is evaluated before the type test, so it is also called for monster targets, but
    /// a dodge only counts for the character. It then shows "Dodge" and returns 0.
    /// </summary>
    float damageCalc(float damage, GameObject targetObject)
    {
        UIInGame gameUI = UIManager.Instance.GetUI(UIType.kInGame) as UIInGame;

        if (m_target.CheckDodge() && m_target.GetCreatureType() == CreatureType.kCharacter)
        {
            if (gameUI != null)
            {
                gameUI.DrawUIText(targetObject, Vector2.up * 1.5f, "Dodge");
            }

            return 0;
        }

        if (m_target.GetCreatureType() == CreatureType.kCharacter)
        {
            damage = m_target.DecreaseDefence(damage);

            //카드 패시브에 따른 감소 처리
            List<ClientMonsterCard> cards = UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards();
            // Each usable deck card whose passive gives p for this attacker type takes p% of its
            // Defence off the damage. Example: 10% of 50 is 5. A result of -1 means no effect. The
            // damage stops at zero.
            float nMinusDamage = 0;

            foreach (ClientMonsterCard card in cards)
            {
                float nPlusPercent = 0.0f;

                // An unusable card keeps 0, which is not -1, so it adds nothing to the reduction.
                if (card.CanNotUseCard == false)
                {
                    nPlusPercent = SkillPassiveHelper.ApplyDamagedPassive(m_attacker.Type, card);
                }

                if (nPlusPercent != -1)
                {
                    nPlusPercent *= 0.01f;
                    nMinusDamage += (nPlusPercent * card.Defence);
                }
            }

            damage = Mathf.Max(0.0f, damage - nMinusDamage);
        }
        else
        {
            // Reflect is a fraction of the damage dealt. With reflect 0.2 and damage 100, the
            // attacker loses 20, with the same dead flag. The dungeon totals get the full damage,
            // because monster targets take no reduction here.
            Monster monster = m_target as Monster;
            float reflect = monster.GetReflect();
            if (reflect > 0)
            {
                m_attacker.DecreaseHp(damage * reflect, m_dead);
            }

            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().AllDamage += damage;
            TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().LastWaveDamage += damage;
        }
        return damage;
    }
    #endregion

    /// <summary>
    /// Every case returns damage_effect.
    /// </summary>
    WelriMex.Logic.EffectType setType(CreatureAnimationType type)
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

    #region IProcess
    public void Process(Action callback = null)
    {
        // Returns without running the callback when the target has no renderer object.
        if (null == m_target.GetRenderer().GetObject())
        {
            return;
        }

        bool targetIsPlayer = (m_target is Character);
        GameObject targetObject = m_target.GetRenderer().GetTransform().gameObject;
        damageApply(targetObject, targetIsPlayer);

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
    readonly float m_skillDamage;
    readonly float m_constantDamage;

    EffectType m_effectType;
    /// <summary>
    /// Not readonly because playEffect fills in the default type on first use.
    /// </summary>
    bool m_dead;
    #endregion
}
