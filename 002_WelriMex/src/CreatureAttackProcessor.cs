/*
 * Runs one attack by a character. Begin picks the combo animation, gathers living opponents and
 * splits the damage among them. attack then plays the animation and sound and starts one timer per
 * combo hit to apply that damage. A final timer, set to the animation's length, applies drain,
 * moves the health slider and calls stop. stop turns the enemy attack countdown back on and hands
 * control back to RendererManager. The state can't be interrupted while this runs.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

public class CreatureAttackProcessor : IStateProcessor
{
    private readonly Creature m_parent;
    /// <summary>
    /// Parallel to m_damageList by index: entry x of the damage list is meant for target x.
    /// </summary>
    private List<Creature> m_targetList;
    private List<float> m_damageList;
    private MovePositionComponent m_creatureMovePosition;
    private UIInGame m_gameUI = null;
    /// <summary>
    /// Chosen in init from the renderer's combo factor and used for the clip, the sound and the hit
    /// timing.
    /// </summary>
    private CreatureAnimationType m_animationType;

    private int m_skillIndex;
    private EffectBase m_effect;

    private List<BatchProcessSet> m_currentBatchProcessList;
    
    private List<InGameAudioClipType> m_audioClipTypeList;

    private CharacterData m_characterData;
    private int m_characterLevel = 0;

    private MonsterData m_monsterData;
    
    private CreatureAttackProcessor()
    {
    }

    public CreatureAttackProcessor(Creature parent)
    {
        m_parent = parent;
        m_targetList = new List<Creature>();
        m_damageList = new List<float>();
    }

    ~CreatureAttackProcessor()
    {
        if (m_creatureMovePosition != null)
        {
            m_creatureMovePosition.Dispose();
        }
    }

    /// <summary>
    /// The UI is looked up only once and kept for later calls, because stop reads it.
    /// </summary>
    private void init()
    {
        if (m_gameUI == null)
        { 
            m_gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        }

        // When no enemy is left, the attack ends at once through stop.
        if (!TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CheckExistEnemy())
        {
            // 혹시 모를 메모리 릭 방지 
            stop();
            return;
        }
        
        // Assumes the parent is a Character, since the cast result is used directly. The combo
        // factor is scaled by 100 before GetAnimationNumber turns it into an animation index.
        int index =  (m_parent as Character).GetAnimationNumber(TMonoSingleton<RendererManager>.Instance.ComboFactor * 100);
        (m_parent as Character).PlayedComboMotion = 1;
 
        // The index is converted straight to an enum value, so it has to match a
        // CreatureAnimationType member.
        m_animationType = (CreatureAnimationType)Enum.ToObject(typeof(CreatureAnimationType), index);
    }
    
    /// <summary>
    /// 데미지 계산
    /// </summary>
    private void damageCalc()
    {
        float totalDamage = (m_parent.AttackFactor > 0) ? m_parent.AttackFactor : 1;

        totalDamage = (int)m_parent.AttackFactor;
        
        // The base damage is scaled by the total point increase from RendererManager.
        totalDamage *= TMonoSingleton<RendererManager>.Instance.TotalPointIncreaseValue;

        int count = 0;
        // Spends damage on targets in list order. Each target before the last takes at most its
        // Hp, and the last target takes whatever is left. Example: 100 damage against Hp 30, 50
        // and 40 gives 30, 50 and 20. 60 damage against the same targets gives 30, then 30, then
        // stops, so the third target gets no entry.
        foreach (var target in m_targetList)
        {
            if (count == m_targetList.Count - 1)
            {
                m_damageList.Add(totalDamage);
            }
            else if (target.Hp < totalDamage)
            {
                totalDamage -= target.Hp;
                m_damageList.Add(target.Hp);
            }
            else
            {
                m_damageList.Add(totalDamage);
                break;
            }
            count++;
        }
    }

    #region IStateProcessor Implementation

    public void Begin()
    {
        init();
        StartAttack();
    }

    /// <summary>
    /// 본격적인 공격 시퀀스 시작
    /// </summary>
    private void StartAttack()
    {
        if (null == m_parent.GetRenderer().GetObject())
        {
            stop();
            return;
        }
        
        // The target list is rebuilt on every attack from the opponents of the parent's Owner,
        // keeping their order, which decides how damageCalc spreads the damage.
        m_targetList.Clear();
        foreach (var target in TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetOpponentCreatures(m_parent.Owner))
        {
            //생존한 몬스터들 검색
            if (!target.IsDie())
            {
                //타겟으로 지정 
                m_targetList.Add(target);
            }
        }

        //있어선 안되지만 실제 검색된 타겟이 없을 경우...나타나지 않았을 경우
        if (m_targetList.Count == 0)
        {
            // With no living target nothing can be hit, so the attack is ended instead of played.
            stop();
            return;
        }
        
        //데미지 계산 
        damageCalc();
        
        attack();
    }

    private void attack()
    {
        if (null == m_parent.GetRenderer().GetObject())
        {
            stop();
            return;
        }
        
        //공격이 시작되었으니 공격 대기시간 정지 시킴

        m_gameUI.GetCreatureInfoView().GetMonsterView().EnableAttackTurn(false);
        // Together with the line above, this pauses the attack countdown on both the monster view
        // and the boss view, whichever one is showing; stop resumes both.
        m_gameUI.GetCreatureInfoView().GetBossView().EnableAttackTurn(false);

        // 공격 애니메이션 재생
        m_parent.GetRenderer().Play(m_animationType, true);
        
        // 공격 효과음 처리
        var sound = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[m_parent.Id].attackSoundDict[(int)m_animationType];
        // The sound name and its delay are both looked up by character id and animation index.
        // Enum.Parse throws if the stored name is not an InGameAudioClipType member.
        var delay = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[m_parent.Id]
            .attackSoundDelayDict[(int) m_animationType];
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip((InGameAudioClipType) Enum.Parse(typeof(InGameAudioClipType), sound)), delayTime:delay);

        // 계산된 링크에 맞춰 타이머 시간 계산
        var animationTime = m_parent.GetRenderer().GetLenth(m_animationType);
            
        // 콤보 애니메이션에 의한 데미지 처리
        var attackTimeList = TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[m_parent.Id].comboTimeDic[(int) m_animationType];
        // Starts one timer per entry in the combo time list. Each timer fires at its own time and
        // deals a share of every target's damage.
        for (int i = 0; i < attackTimeList.Count; i++)
        {
            var attackTime = attackTimeList[i];
            var comboAttackTimer = new UpdateTimer();
            comboAttackTimer.Start(attackTime, () =>
            {
                for (int x = 0; x < m_damageList.Count; x++)
                {
                    // A target's damage is divided evenly across the hits, so 90 damage over 3
                    // hits is 30 per hit.
                    var damage = m_damageList[x] / attackTimeList.Count;
                    if (i == attackTimeList.Count - 1) // 마지막 발 때린다. 나머지를 
                    {
                        damage += m_damageList[x] % attackTimeList.Count;
                    }
                    
                    // The damage list can be shorter than the target list, but not longer.
                    if (x < m_targetList.Count)
                    {                        
                        // Targets that died from an earlier hit are skipped, and the share meant
                        // for them is not given to anyone else.
                        if (!m_targetList[x].IsDie())
                        {
                            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_swordHit));

                            TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(m_parent,
                                m_targetList[x], true, EffectType.None, damage, 0f));    
                        }
                    }
                }
            });
        }
     
            
        // Once the full animation has played, drain is applied, the slider is moved, and stop
        // closes the attack.
        var attackTimer = new UpdateTimer();
        attackTimer.Start(animationTime, () =>
        {
            if (null == TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon()) return;

            drain();
            
            if (TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().IsBoss())
            {
                m_gameUI.GetCreatureInfoView().GetBossView().MoveYellowSlider();
            }
            else
            {
                m_gameUI.GetCreatureInfoView().GetMonsterView().MoveYellowSlider();
            }

            stop();
        });
    }

    public void End()
    {
    }

    /// <summary>
    /// Shared exit for both the normal and the early-abort paths. It relies on m_gameUI having been
    /// set by init.
    /// </summary>
    public void stop()
    {
        m_gameUI.GetCreatureInfoView().GetMonsterView().EnableAttackTurn(true);
        m_gameUI.GetCreatureInfoView().GetBossView().EnableAttackTurn(true);

        clear();
        // Removes this renderer's entry from RendererManager and then resumes it, which passes the
        // turn on.
        TMonoSingleton<RendererManager>.Instance.Remove(m_parent.GetRenderer().creatureInfo);
        TMonoSingleton<RendererManager>.Instance.Play(true);
    }

    public void Update(float dt)
    {
    }

    /// <summary>
    /// An attack can't be cut off by another state while its timers are pending.
    /// </summary>
    public bool IsInterruptable()
    {
        return false;
    }

    private void clear()
    {
        m_targetList.Clear();
        m_damageList.Clear();
    }
    #endregion

    public void Pause(float time)
    {
    }

    /// <summary>
    /// Adds up AttackFactor times equipment drain stat times 0.01 over the current deck cards and
    /// the friend card, if there is one. Example: AttackFactor 200 with a drain stat of 5 adds 10.
    /// </summary>
    private void drain()
    {                                    
        var friendCard = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FriendMonsterCard; 
        var currentDeckCardList = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();
        
        var drainValue = 0f;

        foreach (var currentPartyCard in currentDeckCardList)
        {                        
            drainValue += currentPartyCard.AttackFactor * currentPartyCard.GetEquipmentDrainStat() * 0.01f;
        }

        if (friendCard != null)
        {
            drainValue += friendCard.AttackFactor * friendCard.GetEquipmentDrainStat() * 0.01f;    
        }

        TMonoSingleton<ProcessManager>.Instance.StartProcess(
            CreatureBatchProcessHelper.GenerateDrainSet(m_parent, drainValue, EffectType.None));
    }
    
    /// <summary>
    /// Gives the offset from the attack dummy to the renderer's position. Without a dummy it falls
    /// back to a fixed offset of 0.5 on x.
    /// </summary>
    private Vector3 getAttackPos()
    {
        if (null != m_parent.GetRenderer().attack_dummy)
        {
            return m_parent.GetRenderer().GetTransform().position - m_parent.GetRenderer().attack_dummy.position;
        }
        else
        {
            return new Vector3(0.5f, 0f, 0f);
        }
    }
}
