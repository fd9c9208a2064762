using System;
using System.Collections.Generic;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// One battle run: the user's side, the enemy side of the current wave, the turn controller, the
/// dungeon buffs and the damage sums sent with the clear requests. Its states run intro, playing
/// (turns), then cleared or failed.
/// </summary>
public class Dungeon : IDisposable, IStatable<DungeonState>
{
    public enum DungeonBuffType
    {
        SlotProb,
    }

    private class DungeonBuff
    {
        public DungeonBuffType type;
        public int turn;
        public SlotType slotType;
        public float value;
    }

    private readonly TStateController<DungeonState> m_stateController;
    private readonly TurnController m_turnController;
    private readonly List<DungeonBuff> m_buffList = new List<DungeonBuff>();
    private Player m_user;
    private Player m_enemy;
    private bool m_isAttackEnabled;

    /// <summary>Damage dealt to enemies in the whole run and in the current wave.</summary>
    public float AllDamage;
    public float LastWaveDamage;
    /// <summary>Sum of the user's attack factors over the run.</summary>
    public float MagSum;
    /// <summary>Number of waves cleared.</summary>
    public int Wave;
    /// <summary>Index of the user's turn (0 on the first), so the number of turns played once a turn ends.</summary>
    public int CurrentSlotTurnIndex;

    public Dungeon()
    {
        m_turnController = new TurnController();
        m_stateController = new TStateController<DungeonState>();
        m_stateController.AddState(DungeonState.kIntro, new DungeonIntroProcessor(this));
        m_stateController.AddState(DungeonState.kPlaying, new DungeonTurnBaseOnTurnProcessor(this));
        m_stateController.AddState(DungeonState.kCleared, new DungeonEndProcessor(this, true));
        m_stateController.AddState(DungeonState.kFailed, new DungeonEndProcessor(this, false));
    }

    public float TimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }

    public IStateProcessor ChangeState(DungeonState state, bool isForce = false)
    {
        return m_stateController.ChangeState(state, isForce);
    }

    public DungeonInfo GetDungeonInfo()
    {
        return TMonoSingleton<DungeonManager>.Instance.GetDungeonInfo();
    }

    /// <summary>
    /// Builds the user's side and the first wave's enemies.
    /// </summary>
    public void CreatePlayers()
    {
        m_user = PlayerFactory.CreatePlayer(PlayerType.kSlotMachine, TMonoSingleton<UserManager>.Instance.GetPlayerInfo());
        Wave = 0;
        createEnemy();
    }

    /// <summary>
    /// After a cleared wave: true and the next wave's enemies take the field, false when it was
    /// the last wave.
    /// </summary>
    public bool NextWave()
    {
        Wave++;
        if (Wave >= GetDungeonInfo().waves.Count)
        {
            return false;
        }

        m_enemy.Dispose();
        LastWaveDamage = 0f;
        createEnemy();
        return true;
    }

    private void createEnemy()
    {
        PlayType playType = TMonoSingleton<DungeonManager>.Instance.playType;
        CreatureType creatureType = (playType == PlayType.kFieldRaid || playType == PlayType.kGuildRaid) ? CreatureType.kBossMonster : CreatureType.kMonster;

        BattlePlayerInfo info = new BattlePlayerInfo();
        info.creatureInfos = new List<CreatureInfo>();
        foreach (KeyValuePair<int, MonsterInfo> pair in GetDungeonInfo().waves[Wave].monsters)
        {
            CreatureInfo creatureInfo = new CreatureInfo();
            creatureInfo.type = creatureType;
            creatureInfo.id = pair.Value.dataId;
            creatureInfo.pos = pair.Key;
            creatureInfo.monsterInfo = pair.Value;
            info.creatureInfos.Add(creatureInfo);
        }

        m_enemy = PlayerFactory.CreatePlayer(PlayerType.kDummy, info);
        m_enemy.GetCreatureGroup().ChangeState(CreatureState.kIdle, true);
        m_turnController.SetTurnBases(new List<ITurnBase> { m_user, m_enemy });
    }

    /// <summary>
    /// After a continue: the user's side stands again with full life, the living enemies of the wave
    /// come back into sight and the turns go on.
    /// </summary>
    public void Continue()
    {
        foreach (Creature creature in m_user.GetCreatureGroup().GetCreatures())
        {
            creature.RefillHp();
            creature.ChangeState(CreatureState.kBattleIdle, true);
        }
        foreach (Creature creature in m_enemy.GetCreatureGroup().GetCreatures())
        {
            if (creature.IsDie() == false)
            {
                creature.GetRenderer().GetObject().SetActive(true);
            }
        }
        ChangeState(DungeonState.kPlaying, true);
    }

    public Player GetUser()
    {
        return m_user;
    }

    public Player GetEnemy()
    {
        return m_enemy;
    }

    public TurnController GetTurnController()
    {
        return m_turnController;
    }

    public List<Creature> GetOpponentCreatures(Player player)
    {
        return (player == m_user ? m_enemy : m_user).GetCreatureGroup().GetCreatures();
    }

    public bool CheckExistEnemy()
    {
        return m_enemy != null && m_enemy.GetCreatureGroup().IsAllDead() == false;
    }

    public bool IsBoss()
    {
        return m_enemy != null && m_enemy.GetCreatureGroup().GetCreatures().Exists(creature => creature.GetCreatureType() == CreatureType.kBossMonster);
    }

    public void EnableAttack(bool enable)
    {
        m_isAttackEnabled = enable;
    }

    public bool IsAttackEnabled()
    {
        return m_isAttackEnabled;
    }

    /// <summary>
    /// A buff lasts the given number of user turns, counted down when each user turn starts.
    /// </summary>
    public void AddBuff(DungeonBuffType type, int turn, SlotType slotType, float value)
    {
        m_buffList.Add(new DungeonBuff { type = type, turn = turn, slotType = slotType, value = value });
    }

    public float GetSlotProbBuff(SlotType slotType)
    {
        float value = 0f;
        foreach (DungeonBuff buff in m_buffList)
        {
            if (buff.type == DungeonBuffType.SlotProb && buff.slotType == slotType)
            {
                value += buff.value;
            }
        }
        return value;
    }

    public void CheckBuff()
    {
        foreach (DungeonBuff buff in m_buffList)
        {
            buff.turn--;
        }
        m_buffList.RemoveAll(buff => buff.turn <= 0);
    }

    public void Dispose()
    {
        m_stateController.Dispose();
        if (m_user != null)
        {
            m_user.Dispose();
        }
        if (m_enemy != null)
        {
            m_enemy.Dispose();
        }
    }
}
