/*
 * Runs one ranged monster attack from where the monster stands. Begin requires a renderer object,
 * remaining enemies, a zero attack-turn countdown and a living target, which is the user's first
 * creature. After the skill helper's effect, StartAttack plays the pattern's motion. It schedules
 * one hit per time in motionData, with the damage split evenly. A fixed 0.3 second timer then
 * advances the pattern and calls stop, while PendingHitCount tracks the hits still waiting to
 * fire.
 */
using UnityEngine;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;
using System;

public class MonsterRangeAttackProcessor : IStateProcessor
{
	//context
	private readonly Monster						m_parent;

	//data
	private Creature								m_target;
	private EffectType								m_effectType;

	//Monster
	private CreatureAnimationType					m_animationType;

	InGameAudioClipType                             m_audioClipType = InGameAudioClipType.fx_monsterHit1;

	private MonsterRangeAttackProcessor()
	{ }

	public MonsterRangeAttackProcessor(Monster parent)
	{
		m_parent				= parent;
		m_effectType = EffectType.None;
		// kInvalid marks that no pattern motion has been read yet; init replaces it.
		m_animationType = CreatureAnimationType.kInvalid;
	}

	private void init()
	{
		m_animationType = (CreatureAnimationType)(m_parent.GetPattern().motion);
		m_target = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];
		// The effect type is chosen from the monster's Type each time init runs.
		m_effectType = setEffect();
	}
	
	public void Begin()
	{
		if (null == m_parent.GetRenderer().GetObject() )
		{
			stop();
			return;
		}

		if (false == TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CheckExistEnemy())
		{
			stop();
			return;
		}

		if (m_parent.RemainAttackTurn != 0)
		{
			stop();
			return;
		}

		init();
        
        // The target is checked only after init, because init is what picks it.
        if (m_target.IsDie())
        {
            stop();
            return;
        }

        startEffect(() =>
        {
			// A pattern damage of zero or less ends the turn after the skill effect alone, still
			// advancing the pattern and resetting the countdown.
			if (m_parent.GetPattern().damage <= 0)
			{
				m_parent.SetNextPattern();
				m_parent.ResetAttackTurn();

				stop();
			}
			else
			{
				StartAttack();
			}
        });
	}

	private EffectType setEffect()
	{
		EffectType effectType = EffectType.None;

		// Type is read as a SlotType. kBow maps to shot_arrow0, kWand to shot_magic0, and any
		// other value to None.
		switch ((SlotType)m_parent.Type)
		{
			case SlotType.kBow:
				effectType = EffectType.shot_arrow0;
				break;
			case SlotType.kWand:
				effectType = EffectType.shot_magic0;
				break;
		}
		return effectType;
	}

	private void StartAttack()
    {
		//애니메션
		m_parent.GetRenderer().Play(m_animationType, true);

        var targetpos = m_target.GetRenderer().GetTransform();
        var parentpos = m_parent.GetRenderer().GetTransform();

        // The hit dummy and the attack dummy, when present, replace the root transforms as the
        // target and source points.
        if (null != m_target.GetRenderer().hit_dummy)
        {
            targetpos = m_target.GetRenderer().hit_dummy;
        }

        if (null != m_parent.GetRenderer().attack_dummy)
        {
            parentpos = m_parent.GetRenderer().attack_dummy;
        }

        List<float> timeList = new List<float>();
        List<float> attackDamageList = new List<float>();
        List<UpdateTimer> timerList = new List<UpdateTimer>();
		List<InGameAudioClipType> audioClipTypeList = new List<InGameAudioClipType>();

        foreach (var time in m_parent.GetMonsterData().motionData[(int)m_animationType])
        {
            timeList.Add(time);
            // For example, pattern damage 45 with three hit times gives 15 per hit.
            var damage = m_parent.GetPattern().damage / m_parent.GetMonsterData().motionData[(int)m_animationType].Count;
            attackDamageList.Add(damage);
            timerList.Add(new UpdateTimer());
			audioClipTypeList.Add(InGameAudioClipType.fx_monsterHit1);
		}

        for (int i = 0; i < timeList.Count; i++)
        {
            int index = i;
            // Incremented for each scheduled hit and decremented as each one fires, so the count
            // returns to its start value once all hits have landed.
            m_parent.PendingHitCount++;
            timerList[index].Start(timeList[index],
            () =>
            {
				m_parent.PendingHitCount--;
				TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(audioClipTypeList[index]), null);
				TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(m_parent, m_target, true, EffectType.None, attackDamageList[index]), null);
            });
        }

        UpdateTimer endTimer = new UpdateTimer();
        // The 0.3 seconds is fixed and does not depend on the hit times. Hits scheduled later than
        // that fire after the pattern has advanced and stop has run.
        endTimer.Start(
        0.3f,
        () =>
        {
            m_parent.SetNextPattern();
            m_parent.ResetAttackTurn();
            stop();
        });
    }

    private void startEffect(Action endAction)
    {
        SkillMonsterHelper.ApplyMonsterSkill(m_parent, endAction);
    }

    private void moveEnd()
	{
		if (m_parent == null)
			return;

		TMonoSingleton<ProcessManager>.Instance.StartProcess(
		CreatureBatchProcessHelper.GenerateAttackSet(m_parent, m_target, true, EffectType.None, 100.0f)
		, null);

		m_parent.SetNextPattern();
		m_parent.ResetAttackTurn();
	}
	
	public void stop()
	{
		TMonoSingleton<RendererManager>.Instance.Remove(m_parent.GetRenderer().creatureInfo);
		TMonoSingleton<RendererManager>.Instance.Play();
	}

	public void End()
	{

	}

	public void Update(float dt)
	{
	}

	public void Pause(float time)
	{ }

	public bool IsInterruptable()
	{
		return false;
	}

	private Vector3 getAttackPos()
	{
		// Monsters and boss monsters use the vector from the attack dummy to the root; any other
		// creature type gets (0.5, 0, 0).
		if (m_parent.GetCreatureType() == CreatureType.kMonster
			|| m_parent.GetCreatureType() == CreatureType.kBossMonster)
		{
			return m_parent.GetRenderer().GetTransform().position - m_parent.GetRenderer().attack_dummy.position;
		}
		else
		{
			return new Vector3(0.5f, 0, 0);
		}
	}
}
