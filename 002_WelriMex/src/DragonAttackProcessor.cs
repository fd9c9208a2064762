/*
 * Runs one dragon attack against every living opponent of the parent's owner. Begin looks up the
 * in-game UI and gathers the live targets. It then splits the parent's AttackFactor among them in
 * list order and fires ten hit ticks over one second. m_targetList and m_damageList are parallel
 * lists filled for each attack and emptied by stop, and the timer callbacks read them when they
 * fire. After one second the boss or monster view's yellow slider moves, and stop restores the
 * attack-turn indicators.
 */
using UnityEngine;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

public class DragonAttackProcessor : IStateProcessor
{
	//context
	private readonly Creature						m_parent;

	//data
	private List<Creature>							m_targetList;
	private List<float>								m_damageList;

	//Creature, Monster
	private MovePositionComponent					m_creatureMovePosition;
	private UIInGame								m_gameUI;
	private CreatureAnimationType					m_animationType;
	private int										m_skillIndex;
	private EffectBase								m_effect;

	private List<BatchProcessSet>					m_currentBatchProcessList;
	private List<InGameAudioClipType>				m_audioClipTypeList;

	//Character
    private CharacterData                           m_characterData;

	private int										m_characterLevel;

	//Monster
	private MonsterData								m_monsterData;

	private DragonAttackProcessor()
	{ }

	public DragonAttackProcessor(Creature parent)
	{
		m_parent				= parent;
		m_targetList			= new List<Creature>();
		m_damageList			= new List<float>();
	}

	~DragonAttackProcessor()
	{
		if (m_creatureMovePosition != null)
		{
			m_creatureMovePosition.Dispose();
		}
	}

	private void init()
	{
		if (m_gameUI == null)
		{
			m_gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
		}

		if (false == TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().CheckExistEnemy())
		{
			stop();
			return;
		}
	}

	private void damageCalc()
	{
		// An AttackFactor of zero or less is treated as 1.
		float orignDamage = m_parent.AttackFactor > 0f ? m_parent.AttackFactor : 1f;
		int index = 0;

		// Damage fills targets in order. Each target that is not last takes only its Hp while the
		// damage left exceeds it, and the rest carries on; the last target takes whatever remains.
		// For example, factor 100 against Hp 30, 50 and 80 gives 30, 50 and 20. Against a first
		// target with Hp 150 it gives a single entry of 100 and stops.
		foreach (var target in m_targetList)
		{
			if (index == m_targetList.Count - 1)
			{
				m_damageList.Add(orignDamage);
			}
			else if (target.Hp < orignDamage)
			{
				orignDamage -= target.Hp;
				m_damageList.Add(target.Hp);
			}
			else
			{
				m_damageList.Add(orignDamage);
				break;
			}

			index++;
		}
    }

	public void Begin()
	{
		init();
		StartAttack();
	}

	private void StartAttack()
	{
		if (null == m_parent.GetRenderer().GetObject())
		{
			stop();
			return;
		}

		// 살아있는 모든 유저를 체크한다. 
		m_targetList.Clear();
		// Only living opponents are kept, so damageCalc never assigns a share to a dead creature.
		foreach (var user in TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetOpponentCreatures(m_parent.Owner))
		{
            if (false == user.IsDie())
            {
                m_targetList.Add(user);
            }
        }

        if (m_targetList.Count == 0)
        {
            stop();
            return;
        }

		//캐릭터 데미지 계산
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

		// Both attack-turn indicators stay hidden for the whole attack; stop turns them back on.
		m_gameUI.GetCreatureInfoView().GetMonsterView().EnableAttackTurn(false);
		m_gameUI.GetCreatureInfoView().GetBossView().EnableAttackTurn(false);

		var time = new List<float> { 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f };

		for (int i = 0; i < time.Count; i++)
		{
			var timeIndex = time[i];

			UpdateTimer timer = new UpdateTimer();
			timer.Start(timeIndex,
				() =>
				{
					int index = 0;
					foreach (var damage in m_damageList)
					{
						// Each tick deals a tenth of the share plus one. A share of 30 gives 4 per
						// tick, which is 40 over the ten ticks.
						var orignDamage = damage / time.Count;
						orignDamage++;
						// Damage entries are matched to targets by index, and a target that has
						// died since the attack began is skipped.
						if (index < m_targetList.Count &&
							false == m_targetList[index].IsDie())
						{
							TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_swordHit), null);
							TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(m_parent, m_targetList[index], true, EffectType.None, orignDamage), null);
						}				
						index++;
					}
				}
			);
		}

		UpdateTimer endTimer = new UpdateTimer();
		endTimer.Start(1.0f,
			() =>
			{
				// If the dungeon is gone, the callback returns without calling stop, so the
				// indicators are not re-enabled and the lists are not cleared.
				if(TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon()==null)
				{
					return;
				}

				if (TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().IsBoss())
				{
					m_gameUI.GetCreatureInfoView().GetBossView().MoveYellowSlider();
				}
				else
				{
					m_gameUI.GetCreatureInfoView().GetMonsterView().MoveYellowSlider();
				}
				stop();
			}
		);
	}

	public void End()
	{

	}
		
	/// <summary>
	/// Clearing both lists here keeps the next Begin from appending to the damage entries of the
	/// previous attack.
	/// </summary>
	public void stop()
	{
		m_gameUI.GetCreatureInfoView().GetMonsterView().EnableAttackTurn();
		m_gameUI.GetCreatureInfoView().GetBossView().EnableAttackTurn();

		clear();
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
		m_targetList.Clear();
		m_damageList.Clear();
	}

	public void Pause(float time)
	{ }
}
