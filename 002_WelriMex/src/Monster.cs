/*
 * Models an enemy during a dungeon fight. Its stats come from the creature info plus temporary
 * buffs, and it picks attack patterns from the monster data. SetNextPattern chooses the next
 * pattern from a pattern group and skips patterns that have used up their repeat limit, and
 * ResetAttackTurn then loads that pattern's delay into the countdown. AddBuff applies a buff at
 * once and records it with a turn count, and each CheckBuff call counts that down and undoes the
 * buff when the count reaches zero.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;

public class Monster : Creature
{
    /// <summary>
    /// The kind of a buff decides how AddBuff applies it and how CheckBuff undoes it.
    /// </summary>
    public enum MonsterBuffType
    {
        Attack,
        Defence,
        Type,
        Reflect,
        DamageReduce,
    }
    
    /// <summary>
    /// Called from the RemainAttackTurn setter with each new value.
    /// </summary>
    public Action<int> RemainAttackTurnAction;

    /// <summary>Hits of the running attack that have not landed yet; the enemy turn ends after them.</summary>
    public int PendingHitCount;

    private readonly MonsterData m_data;

    private MonsterPatternData m_currentPattern;
    private int m_remainAttackTurn;
    private int m_attackTurn;
    /// <summary>
    /// Each entry holds the remaining turns, then an isBuff flag, then the buff kind and its value.
    /// </summary>
    private List<Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>> m_buffList;
    /// <summary>
    /// Running totals of the active attack and defence buffs, added on top of the base stats.
    /// </summary>
    private float m_buffAttack;
    private float m_buffDefence;

    private float m_reflect;
    private float m_damageReduce;
    /// <summary>
    /// A nonzero value replaces the stat type returned by Type.
    /// </summary>
    private int m_buffType;
    /// <summary>
    /// SetNextPattern only appends to this list, so use counts build up for as long as this Monster
    /// exists.
    /// </summary>
    private List<MonsterPatternData> m_usedPatterns = new List<MonsterPatternData>();

    private Monster()
    {
    }

    public Monster(CreatureRenderer renderer, CreatureInfo info) : base(renderer, info)
    {
        // Monster data is read by the info id, which must be present in the storage.
        m_data = LogicDataManager.Instance.MonsterDataStorage.MonsterDataDict[info.id];

        m_buffList = new List<Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>>();
        initializeProperty();
    }

    public override int Type
    {
        get
        {
            if (m_buffType != 0)
                return m_buffType;
            return m_property.stat.type;
        }
    }

    public float Attack
    {
        // The buff is added at read time, so it stays in effect when UpdateStat replaces the base
        // stats.
        get { return m_property.stat.atk + m_buffAttack; }
    }

    public float Defence
    {
        get { return m_property.stat.def + m_buffDefence; }
    }

    public float OriAttack
    {
        get { return m_property.stat.atk; }
    }

    public float OriDefence
    {
        get { return m_property.stat.def; }
    }

    public int RemainAttackTurn
    {
        get { return m_remainAttackTurn; }
        // The callback fires on every assignment, even when the value has not changed.
        set
        {
            m_remainAttackTurn = value;

            if (RemainAttackTurnAction != null) RemainAttackTurnAction(value);
        }
    }

    /// <summary>
    /// The pattern has to be chosen first, because ResetAttackTurn reads the delay from the current
    /// pattern.
    /// </summary>
    public void InitializePattern()
    {
        SetNextPattern();
        ResetAttackTurn();
    }

    public override string GetName()
    {
        return m_data.name;
    }

    protected override void initializeProperty()
    {
        // Character 에서 넘겨 받아서 사용합니다
    }

    public override void UpdateStat()
    {
        m_property.stat = CreatureHelper.CalCulateCreatureStat(m_info);
    }

    public MonsterData GetMonsterData()
    {
        return m_data;
    }

    public MonsterPatternData GetPattern()
    {
        return m_currentPattern;
    }

    public float GetReflect()
    {
        return m_reflect;
    }

    /// <summary>
    /// Uses pattern group 1 when there is no current pattern, or when the current pattern's
    /// next_pattern is not a key in patternData. A next group whose entries are all used up also
    /// falls back to group 1. Group 1 itself is read without a check.
    /// </summary>
    public void SetNextPattern()
    {
        var nextPattern = 1;
        if (null != m_currentPattern && m_data.patternData.ContainsKey(m_currentPattern.next_pattern))
        {
            nextPattern = m_currentPattern.next_pattern;
            if (!checkUseablePatternIndex(nextPattern))
            {
                nextPattern = 1;
            }
        }

        var useablePatternList = new List<Tuple<MonsterPatternData, int>>();
        for (int i = 0; i < m_data.patternData[nextPattern].Count; i++)
        {
            if (checkUseablePattern(m_data.patternData[nextPattern][i].Item1))
            {
                useablePatternList.Add(m_data.patternData[nextPattern][i]);    
            }
        }

        // The current health ratio and the filtered candidates go to FormulaManager, which picks
        // the pattern. The result is recorded so that repeat limits can count it.
        var result = FormulaManager.Instance.CalculateMonsterPattern(Hp / MaxHp, useablePatternList);
        m_currentPattern =  result;
        m_usedPatterns.Add(result);
    }

    /// <summary>
    /// A group is usable if at least one of its entries is still usable.
    /// </summary>
    private bool checkUseablePatternIndex(int patternIndex)
    {
        for (int i = 0; i < m_data.patternData[patternIndex].Count; i++)
        {
            if (checkUseablePattern(m_data.patternData[patternIndex][i].Item1))
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// A life_repeat of 0 means no limit. Otherwise earlier uses are counted by matching eight
    /// fields, so separate objects with equal values count together. Example: with life_repeat 2
    /// and two matching uses already recorded, the pattern is excluded.
    /// </summary>
    private bool checkUseablePattern(MonsterPatternData data)
    {
        if (data.life_repeat == 0)
        {
            return true;
        }
        
        var useCount = m_usedPatterns.FindAll((pattern) =>
        {
            return pattern.pattern == data.pattern
                   && pattern.life_condition == data.life_condition
                   && pattern.prob == data.prob
                   && pattern.delay == data.delay
                   && pattern.skill_id == data.skill_id
                   && pattern.level == data.level
                   && pattern.motion == data.motion
                   && pattern.damage == data.damage;
        });

        if (useCount.Count >= data.life_repeat)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Chooses from group 1 without checking repeat limits and does not record the choice in the
    /// used list.
    /// </summary>
    public void ResetPattern()
    {
        var patternIndex = 1;
        m_currentPattern = FormulaManager.Instance.CalculateMonsterPattern(Hp/MaxHp, m_data.patternData[patternIndex]);
        ResetAttackTurn();
    }

    // 몬스터의 첫 1회 페널티를 위해 강제성 1턴 후, 강공격 예약
    public void SetForceSuddenAttackPattern()
    {
        // This pattern is built directly instead of taken from the data, and it is not recorded in
        // the used list; its delay of 1 becomes the countdown.
        var result = new MonsterPatternData();
        result.life_condition = 100;
        result.delay = 1;
        result.skill_id = 10101;
        result.level = 1;
        result.motion = 1;
        result.damage = 100;
        m_currentPattern = result;
        ResetAttackTurn();
    }

    /// <summary>
    /// The countdown is set through the property, so RemainAttackTurnAction is notified.
    /// </summary>
    public void ResetAttackTurn()
    {
        RemainAttackTurn = m_currentPattern.delay; 
    }

    /// <summary>
    /// Attack and defence buffs add to their totals, so several can stack. Type, reflect and damage
    /// reduction replace the current value. Every buff is recorded with its turn count.
    /// </summary>
    public void AddBuff(int turn, MonsterBuffType buffType, float value, bool isBuff)
    {
        if (null == m_buffList)
        {
            m_buffList = new List<Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>>();
        }
        
        var buff = new Tuple<MonsterBuffType, float>(buffType, value);
        var buffInfo = new Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>(turn, new Tuple<bool, Tuple<MonsterBuffType, float>>(isBuff, buff));
        switch (buffType)
        {
            case MonsterBuffType.Attack:
            {
                m_buffAttack += value;
            }
                break;
            case MonsterBuffType.Defence:
            {
                m_buffDefence += value;
            }
                break;
            case MonsterBuffType.Type:
            {
                m_buffType = (int) value;
            } break;
            case MonsterBuffType.Reflect:
            {
                m_reflect = value;
            } break;
            case MonsterBuffType.DamageReduce:
            {
                m_damageReduce = value;
            } break;
        }

        m_buffList.Add(buffInfo);
    }

    /// <summary>
    /// Decrements every entry's turn count once per call and undoes the buff when a count reaches
    /// exactly 0. Entries stay in the list and keep counting below zero, so each is undone only
    /// once. Example: a buff added with 2 turns is undone on the second call. One added with 0
    /// turns goes to -1 and is never undone here.
    /// </summary>
    public void CheckBuff()
    {
        if (null == m_buffList)
        {
            m_buffList = new List<Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>>();
        }
        
        for(int i = 0; i < m_buffList.Count; i++)
        {
            var buffInfo = m_buffList[i];
            var turn = buffInfo.Item1;
            turn--;
            if (0 == turn)
            {
                switch (buffInfo.Item2.Item2.Item1)
                {
                    case MonsterBuffType.Attack:
                    {
                        m_buffAttack -= buffInfo.Item2.Item2.Item2;
                    }
                        break;
                    case MonsterBuffType.Defence:
                    {
                        m_buffDefence -= buffInfo.Item2.Item2.Item2;
                    }
                        break;
                    case MonsterBuffType.Type:
                    {
                        // Type, reflect and damage reduction are reset outright rather than
                        // reduced by the entry's value.
                        m_buffType = 0;
                    }
                        break;
                    case MonsterBuffType.Reflect:
                    {
                        m_reflect = 0;
                    } break;
                    case MonsterBuffType.DamageReduce:
                    {
                        m_damageReduce = 0;
                    } break;
                }
            }

            m_buffList[i] = new Tuple<int, Tuple<bool, Tuple<MonsterBuffType, float>>>(turn, buffInfo.Item2);
        }
    }

}
