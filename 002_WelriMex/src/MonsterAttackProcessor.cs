/*
 * Runs one melee monster attack: move to the target, strike, move back. Begin checks that enemies
 * remain and that the attack-turn countdown is zero. Then init records the motion, the monster's
 * start position and the user's first creature. After the skill helper's effect, moveStart moves
 * the monster to the target's hit point, and moveEnd plays the motion and schedules the damage
 * hits. After the animation length, move brings the monster back to the recorded position and
 * advances the pattern. stop is called on a separate 0.1 second timer, before the hits and the
 * return trip finish.
 */
using UnityEngine;
using System.Collections.Generic;
using PelbeLor.Library;
using System;
using WelriMex.Logic;

public class MonsterAttackProcessor : IStateProcessor
{
	//context
	private readonly Monster						m_parent;

	//data
	private Creature								m_target;

	private MovePositionComponent					m_creatureMovePosition;

	/// <summary>
	/// Position before moving; move uses it as the destination of the return trip.
	/// </summary>
	private Vector3									m_initCharPos;

	//Monster
	private CreatureAnimationType					m_animationType;

	private MonsterData								m_monsterData;

	private MonsterAttackProcessor()
	{ }

	public MonsterAttackProcessor(Monster parent)
	{
		m_parent				= parent;
	}
	
	~MonsterAttackProcessor()
	{
		if (m_creatureMovePosition != null)
		{
			m_creatureMovePosition.Dispose();
		}
	}

	private void init()
	{
		m_animationType = (CreatureAnimationType)(m_parent.GetPattern().motion);
		m_initCharPos = m_parent.GetRenderer().GetPosition();

		m_target = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];
	}
	
	public void Begin()
	{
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
		StartAttack();
	}

	private void StartAttack()
	{
		if (m_parent == null)
		{
			stop();
			return;
		}

		if (m_target.IsDie())
		{
			stop();
			return;
		}
		
		// Read again right before the attack, so the return trip ends where the monster stands at
		// this moment.
		m_initCharPos = m_parent.GetRenderer().GetPosition();
		normalAttackProcess();
	}

	private void normalAttackProcess()
	{
		startEffect(() => 
		{
			// A pattern damage of zero or less means the turn is the skill alone. The pattern
			// advances and no movement happens.
			if(m_parent.GetPattern().damage <= 0)
			{
				m_parent.SetNextPattern();
				m_parent.ResetAttackTurn();

				stop();
			}
			else
			{
				moveStart();
			}
		});
	}

	/// <summary>
	/// With no target, the monster returns to m_initCharPos and the component is kept in
	/// m_creatureMovePosition. With a target, it moves to the target's hit point, offset by the
	/// negated attack vector.
	/// </summary>
	private void move(Action endAction, Creature target = null)
    {
		if (m_parent == null)
			return;
		
		if(target == null)
		{
			m_creatureMovePosition = new MovePositionComponent(
				m_parent.GetRenderer().GetTransform(),
				m_initCharPos,
				Vector2.zero,
				0.1f, 0,
				false, false,
				() =>
				{
					if (endAction != null)
					{
						endAction.Invoke();
					}
				});
		}
		else
		{
			Vector3 targetPos = Vector3.zero;
			Vector2 targetOffset = Vector2.zero;

			// hit_dummy, when present, is the point to aim at; otherwise the target's root
			// transform is used.
			if (null != target.GetRenderer().hit_dummy)
			{
				targetPos = target.GetRenderer().hit_dummy.position;
			}
			else
			{
				targetPos = target.GetRenderer().GetTransform().position;
			}

			targetOffset = new Vector2(-getAttackPos().x, -getAttackPos().y);
			targetPos = new Vector3(targetPos.x, targetPos.y, targetPos.z);

			m_parent.GetRenderer().movePositionComponent = new MovePositionComponent(
				m_parent.GetRenderer().GetTransform(),
				targetPos,
				targetOffset,
				0.1f, 0,
				false, true,
				() =>
				{
					if (endAction != null)
					{
						endAction.Invoke();
					}
				});
		}
	}
	
	private void moveStart()
	{
		if (null == m_parent.GetRenderer().GetObject() )
        {
            stop();
            return;
        }

		TMonoSingleton<LayerSortingManager>.Instance.SetLayer(
			m_parent.GetRenderer().GetRootObject(), LayerSortingManager.SortingType.Attacker);

		Vector3 targetPos = new Vector3();
		Vector2 targetOffset = new Vector2(0.5f, 0);

		if (null != m_target.GetRenderer().hit_dummy)
		{
			targetPos = m_target.GetRenderer().hit_dummy.position;
		}
		else
		{
			targetPos = m_target.GetRenderer().GetTransform().position;
		}

		// The offset is the vector from the attack dummy to the monster's root, so the strike
		// point rather than the root ends up at the target. Without an attack dummy, the offset is
		// (0.5, 0).
		targetOffset = new Vector2(getAttackPos().x, getAttackPos().y);
		targetPos = new Vector3(targetPos.x, targetPos.y, targetPos.z);

		m_parent.GetRenderer().movePositionComponent = new MovePositionComponent(
			m_parent.GetRenderer().GetTransform(),
			targetPos,
			targetOffset,
			0.1f, 0,
			false, true,
			moveEnd);
	}

	private void moveEnd()
	{
        if (null == m_parent.GetRenderer().GetObject())
        {
            stop();
            return;
        }

        float duration = 0.2f;

		m_parent.GetRenderer().Play(m_animationType, true);
		// The animation length decides when the return trip starts.
		duration = m_parent.GetRenderer().GetLenth(m_animationType);

		List<float> timeList = new List<float>();
		List<float> attackDamageList = new List<float>();
		List<UpdateTimer> timerList = new List<UpdateTimer>();
		List<InGameAudioClipType> audioClipTypeList = new List<InGameAudioClipType>();

		foreach (var time in m_parent.GetMonsterData().motionData[(int)m_animationType])
		{
			timeList.Add(time);
			// For example, pattern damage 60 with two hit times in motionData gives two hits of 30
			// at those times.
			var damage = m_parent.GetPattern().damage / m_parent.GetMonsterData().motionData[(int)m_animationType].Count;
			attackDamageList.Add(damage);
			timerList.Add(new UpdateTimer());
			audioClipTypeList.Add(InGameAudioClipType.fx_monsterHit1);
		}

		for (int i = 0; i < timeList.Count; i++)
		{
			int index = i;
			// PendingHitCount rises for each scheduled hit and falls as each one fires, so it
			// counts the hits of this attack still waiting to land.
			m_parent.PendingHitCount++;
			timerList[index].Start(timeList[index],
			() =>
			{	
				m_parent.PendingHitCount--;
				TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(audioClipTypeList[index]), null);
				TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(m_parent, m_target, true, EffectType.None, attackDamageList[index]), null);	
			});
		}

		{
			var timer = new UpdateTimer();
			timer.Start(0.1f,
			() =>
			{				
				// stop runs 0.1 seconds in. It releases the RendererManager entry while the hits
				// and the return trip continue on their own timers.
				stop();
			});
		}

		{
			var timer = new UpdateTimer();
			timer.Start(
			duration,
			() =>
			{
				// The pattern and the turn countdown advance only after the return move completes.
				// The sorting layer, set to Attacker in moveStart, is put back to Default at that
				// point too.
				move(() =>
				{
					// Render layer.
					TMonoSingleton<LayerSortingManager>.Instance.SetLayer(
						m_parent.GetRenderer().GetRootObject(),
						LayerSortingManager.SortingType.Default);
				
					m_parent.SetNextPattern();
					m_parent.ResetAttackTurn();

					UIInGame gameui = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;

					gameui.EnableEnemySkillDesc(false);
				});
			});
		}
	}

	private void startEffect(Action endAction)
	{
		SkillMonsterHelper.ApplyMonsterSkill(m_parent, endAction);
	}

	private void playAction()
	{

	}

	public void End()
	{

	}

	public void stop()
	{
		TMonoSingleton<RendererManager>.Instance.Remove(m_parent.GetRenderer().creatureInfo);
		TMonoSingleton<RendererManager>.Instance.Play();
	}

	public void Update(float dt)
	{

	}

	public bool IsInterruptable()
	{
		return false;
	}

	/// <summary>
	/// Returns the vector from the attack dummy to the root transform, or (0.5, 0, 0) when the
	/// renderer has no attack dummy.
	/// </summary>
	private Vector3 getAttackPos()
	{
		if (null != m_parent.GetRenderer().attack_dummy)
		{
			return m_parent.GetRenderer().GetTransform().position - m_parent.GetRenderer().attack_dummy.position;
		}
		else
		{
			return new Vector3(0.5f, 0, 0);
		}
	}
	public void Pause(float time)
	{ }
}
