/*
 * Runs one boss attack turn in place, with no movement toward the target. Begin checks that
 * enemies remain and that the attack-turn countdown is at zero. It then reads the current
 * pattern's motion and the user's first creature, and lets the monster skill helper play its
 * effect. A pattern with no damage just advances. Otherwise the motion plays, the damage is split
 * across timed hits, and after the animation length the pattern advances and stop hands control
 * back.
 */
using UnityEngine;
using System.Collections.Generic;
using PelbeLor.Library;
using System;
using WelriMex.Logic;

public class BossAttackProcessor : IStateProcessor
{
    //context
    private readonly Monster						m_parent;

    //data
    private Creature								m_target;

    private MovePositionComponent					m_creatureMovePosition;

    private CreatureAnimationType					m_animationType;

    private MonsterData								m_monsterData;

    private bool isDragonBoss;

    private BossAttackProcessor()
	{	}

	public BossAttackProcessor(Monster parent)
	{
		m_parent				= parent;
		// The flag is set only when appear_effect equals 2; attackProcess uses it to decide
		// whether to play the strike sound.
		isDragonBoss = parent.GetMonsterData().appear_effect == 2;
    }

	~BossAttackProcessor()
	{
		if (m_creatureMovePosition != null)
		{
			m_creatureMovePosition.Dispose();
		}
	}

	private void init()
	{
		m_animationType = (CreatureAnimationType)(m_parent.GetPattern().motion);
		// The target is the first creature of the user's group.
		m_target = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];
    }

	public void Begin()
	{
		if (false == TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CheckExistEnemy())
		{
			stop();
			return;
		}
		
		// A nonzero countdown means this is not an attack turn, so control goes back without any
		// attack.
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
        if (null == m_parent.GetRenderer().GetObject() )
        {
            stop();
            return;
        }

        if (m_target.IsDie())
		{
			stop();
			return;
		}
		
		// The skill helper calls this lambda when its effect ends. A pattern damage of zero or
		// less ends the turn with only the skill applied, still advancing the pattern and
		// resetting the countdown.
		startEffect(() => 
		{
			if(m_parent.GetPattern().damage <= 0)
			{
				m_parent.SetNextPattern();
				m_parent.ResetAttackTurn();

				stop();
			}
			else
			{
				attackProcess();
			}
		});
    }

    private void attackProcess()
    {
        if (null == m_parent.GetRenderer().GetObject())
        {
            stop();
            return;
        }

        TMonoSingleton<LayerSortingManager>.Instance.SetLayer(
			m_parent.GetRenderer().GetRootObject(), LayerSortingManager.SortingType.Attacker);

		float duration = 0.2f;

		m_parent.GetRenderer().Play(m_animationType, true);
		// The animation's own length replaces the 0.2 default and sets when the end timer fires.
		duration = m_parent.GetRenderer().GetLenth(m_animationType);

        if (false == m_parent.IsDie())
        {
			List<float> timeList = new List<float>();
			List<float> attackDamageList = new List<float>();
			List<UpdateTimer> timerList = new List<UpdateTimer>();
			List<InGameAudioClipType> audioClipTypeList = new List<InGameAudioClipType>();

			if (isDragonBoss)
			{
				// Picks a strike clip by its offset from fx_DrakeStrikec1. An animation value of 1
				// gives that clip itself, and a value of 2 gives the enum entry right after it.
				int clipType = (int)InGameAudioClipType.fx_DrakeStrikec1 + (int)m_animationType -1;
				TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip((InGameAudioClipType)clipType), null);
			}

			// Each motionData entry for this motion is one hit time, and the pattern damage is
			// split evenly across them. For example, damage 90 with three times gives three hits
			// of 30.
			foreach (var time in m_parent.GetMonsterData().motionData[(int)m_animationType])
			{
				timeList.Add(time);
				var damage = m_parent.GetPattern().damage / m_parent.GetMonsterData().motionData[(int)m_animationType].Count;
				attackDamageList.Add(damage);
				timerList.Add(new UpdateTimer());
				audioClipTypeList.Add(InGameAudioClipType.fx_monsterHit1);
			}

			for (int i = 0; i < timeList.Count; i++)
			{
				// Copies the loop variable so each timer callback reads its own list slot.
				int index = i;
				timerList[index].Start(timeList[index],
				() =>
				{	
					TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(audioClipTypeList[index]), null);
                    TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(m_parent, m_target, true, EffectType.None, (attackDamageList[index])), null);	
				});
			}
        }

		UpdateTimer endTimer = new UpdateTimer();
		// The end timer is scheduled even when the boss is dead, so the pattern still advances and
		// stop is reached.
		endTimer.Start(duration,
		() =>
		{
			UIInGame gameui = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
			gameui.EnableEnemySkillDesc(false);

			m_parent.SetNextPattern();
			m_parent.ResetAttackTurn();
			stop();
		});
    }

    private void startEffect(Action endAction)
    {
        SkillMonsterHelper.ApplyMonsterSkill(m_parent, endAction);
    }

    public void End()
	{

	}

	public void stop()
	{
		// Removes this creature's entry from RendererManager and calls its Play; this is how the
		// turn hands control back.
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

	private void clear()
	{

	}

	public void Pause(float time)
	{ }
}
