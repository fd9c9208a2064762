/*
 * Wraps a server MonsterCardInfo and derives the rest from the logic tables: the card row comes
 * from the data id, the grade row sits inside it, and the level status row has columns that the
 * grade picks for exp, attack, defence and life. Grade, level, exp, lock and exploration are
 * copied out so they can change locally without touching the info. Stats stack in three layers:
 * the level table, then equipment, then battle buffs summed per type. Skills are rebuilt from the
 * grade row whenever the grade changes or a copy is made.
 */
using System.Collections.Generic;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// Client view of one monster card: its server info, table data for its grade and level, skills,
/// equipment and the buffs it gets in a battle.
/// </summary>
public class ClientMonsterCard
{
    public enum MonsterCardBuffType
    {
        Attack,
        Defence,
        Dodge,
        LifeRegen,
    }

    private int m_sequence;
    private MonsterCardInfo m_info;
    private int m_grade;
    private int m_level;
    private int m_exp;
    private bool m_isLocked;
    private ulong m_exploreId;
    private EquipmentItem m_equipment;
    /// <summary>
    /// One running sum per buff type; a type never added reads as 0 through getBuff.
    /// </summary>
    private Dictionary<MonsterCardBuffType, float> m_buffs = new Dictionary<MonsterCardBuffType, float>();

    public SkillActive skillActive;
    public SkillLeader skillLeader;
    public SkillPassive skillPassive;

    /// <summary>
    /// The sequence orders the user's cards by arrival (SortByDate); cards of other players use 0.
    /// </summary>
    public ClientMonsterCard(int sequence, MonsterCardInfo info)
    {
        m_sequence = sequence;
        m_info = info;
        m_grade = info.grade;
        // The level status table is looked up by level, so a server level of 0 is read as 1.
        m_level = info.level < 1 ? 1 : info.level;
        m_exp = info.exp;
        m_isLocked = info.isLock;
        m_exploreId = info.exploreId;
        // Runs last because it reads GradeData, which needs m_info and m_grade already set.
        updateSkills(info.skillLevel);
    }

    public ulong UniqueId { get { return m_info.cardId; } }
    public uint DataId { get { return m_info.dataId; } }
    /// <summary>
    /// Looked up on every access, so a data id missing from the card table throws
    /// KeyNotFoundException here and in every stat that reads Data.
    /// </summary>
    public MonsterCardData Data { get { return TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage.MonsterCardDataDict[(int)m_info.dataId]; } }
    public int MonsterId { get { return Data.monster_id; } }
    public int Grade { get { return m_grade; } }
    /// <summary>
    /// Indexed by the current m_grade, so it follows ChangeGrade at once.
    /// </summary>
    public MonsterCardGradeData GradeData { get { return Data.gradeData[m_grade]; } }
    public int Level { get { return m_level; } }
    public int Exp { get { return m_exp; } }
    public ulong ExploreId { get { return m_exploreId; } }
    public bool IsLocked { get { return m_isLocked; } }
    public int CardCost { get { return GradeData.cost; } }
    public EquipmentItem Equipment { get { return m_equipment; } }

    /// <summary>
    /// Damage this card adds in the current spin.
    /// </summary>
    public float AttackFactor { get; set; }
    public bool CanNotUseCard { get; set; }
    public bool CanNotUseSkill { get; set; }

    /// <summary>
    /// Exp that finishes the current level.
    /// </summary>
    public int RequireExpForNextLevel { get { return (int)levelStatus(m_level).value[GradeData.exp_table]; } }

    // Stats of the level table alone, with equipment (the base of the skill buffs), and with the buffs.
    public float OriAttack { get { return levelStatus(m_level).value[GradeData.atk_table]; } }
    public float OriDefence { get { return levelStatus(m_level).value[GradeData.def_table]; } }
    public float OriHealth { get { return levelStatus(m_level).value[GradeData.life_table]; } }
    public float MonsterCardAttack { get { return OriAttack + getEquipmentStat(EquipmentItem.AbilityType.kAttack); } }
    public float MonsterCardDefence { get { return OriDefence + getEquipmentStat(EquipmentItem.AbilityType.kDefence); } }
    public float MonsterCardHealth { get { return OriHealth + getEquipmentStat(EquipmentItem.AbilityType.kHealth); } }
    public float Attack { get { return MonsterCardAttack + getBuff(MonsterCardBuffType.Attack); } }
    public float Defence { get { return MonsterCardDefence + getBuff(MonsterCardBuffType.Defence); } }
    public float Health { get { return MonsterCardHealth; } }
    /// <summary>
    /// The sum is truncated: 10.6 + 5.5 + 20.2 = 36.3 gives 36.
    /// </summary>
    public int Power { get { return (int)(Attack + Defence + Health); } }

    public float GetEquipmentDodgeStat() { return getEquipmentStat(EquipmentItem.AbilityType.kDodge); }
    public float GetEquipmentDrainStat() { return getEquipmentStat(EquipmentItem.AbilityType.kDrain); }
    public float GetEquipmentLifeRegenStat() { return getEquipmentStat(EquipmentItem.AbilityType.kLifeRegen); }

    public bool IsMaxLevel()
    {
        // Compared with >=, so a level above the grade's max also counts as max, which can happen
        // because ChangeGrade leaves the level as it is.
        return m_level >= GradeData.max_level;
    }

    /// <summary>
    /// Adds exp and levels up while it covers the level's requirement; at the grade's max level exp is 0.
    /// </summary>
    public void IncreaseExp(int exp)
    {
        m_exp += exp;
        // Trace with a requirement of 100 at level 1 and 150 at level 2: exp 30 plus 250 gives
        // 280, which pays 100 to reach level 2 with 180 left, then 150 to reach level 3 with 30
        // left.
        while (!IsMaxLevel())
        {
            int require = RequireExpForNextLevel;
            // A requirement of 0 or less ends the loop, so the level stops there instead of rising
            // without exp.
            if (require <= 0 || m_exp < require)
            {
                break;
            }
            m_exp -= require;
            ++m_level;
        }
        // Exp left over at the grade's max level is dropped.
        if (IsMaxLevel())
        {
            m_exp = 0;
        }
    }

    public void GradeUp()
    {
        ChangeGrade(m_grade + 1);
    }

    /// <summary>
    /// Takes the grade's data and skills; level, exp and the active skill's level stay.
    /// </summary>
    public void ChangeGrade(int grade)
    {
        m_grade = grade;
        // The leader and passive skills come fresh from the new grade; only the active skill's
        // level carries over, and a card with no active skill starts at 1.
        updateSkills(skillActive != null ? skillActive.level : 1);
    }

    public void SetLocked(bool isLocked)
    {
        m_isLocked = isLocked;
    }

    public void SetExploreId(ulong exploreId)
    {
        m_exploreId = exploreId;
    }

    public void UpdateEquipment(EquipmentItem equipment)
    {
        m_equipment = equipment;
    }

    public void UpdateEquipment(EquipmentInfo equipment)
    {
        // Null clears the equipment, after which every equipment stat reads 0.
        UpdateEquipment(equipment == null ? null : new EquipmentItem(equipment));
    }

    public void AddBuff(int duration, MonsterCardBuffType buffType, float value, bool isBuff)
    {
        // Values add onto the type's sum: adding 5 and then 3 to Attack gives 8 until ClearBuff.
        m_buffs[buffType] = getBuff(buffType) + value;
    }

    public void ClearBuff()
    {
        m_buffs.Clear();
    }

    /// <summary>
    /// A separate card with the same state, for previews that change grade or level.
    /// </summary>
    public ClientMonsterCard CopyTo()
    {
        // MemberwiseClone shares references, so the buff dictionary is copied and the skills are
        // rebuilt to keep changes on the copy away from the original; m_info and m_equipment stay
        // shared.
        ClientMonsterCard copy = (ClientMonsterCard)MemberwiseClone();
        copy.m_buffs = new Dictionary<MonsterCardBuffType, float>(m_buffs);
        copy.updateSkills(skillActive != null ? skillActive.level : 1);
        return copy;
    }

    public static bool IsEqual(ClientMonsterCard a, ClientMonsterCard b)
    {
        if (a == null || b == null)
        {
            // Two nulls are equal; a null and a card are not.
            return a == b;
        }
        // Matching by card id makes a copy from CopyTo equal to its source.
        return a.UniqueId == b.UniqueId;
    }

    // Sorts: the largest value first, symbols in their order, the newest card first.
    public static int SortByGrade(ClientMonsterCard a, ClientMonsterCard b) { return b.Grade.CompareTo(a.Grade); }
    public static int SortByLevel(ClientMonsterCard a, ClientMonsterCard b) { return b.Level.CompareTo(a.Level); }
    public static int SortBySymbol(ClientMonsterCard a, ClientMonsterCard b) { return a.Data.symbol.CompareTo(b.Data.symbol); }
    public static int SortByDate(ClientMonsterCard a, ClientMonsterCard b) { return b.m_sequence.CompareTo(a.m_sequence); }
    public static int SortByAttack(ClientMonsterCard a, ClientMonsterCard b) { return b.Attack.CompareTo(a.Attack); }
    public static int SortByDefence(ClientMonsterCard a, ClientMonsterCard b) { return b.Defence.CompareTo(a.Defence); }
    public static int SortByHealth(ClientMonsterCard a, ClientMonsterCard b) { return b.Health.CompareTo(a.Health); }

    private static MonsterCardStatusData levelStatus(int level)
    {
        // Keyed by level, so a card level beyond the table throws KeyNotFoundException.
        return TMonoSingleton<LogicDataManager>.Instance.MonsterCardStatusDataStorage.MonsterCardStatusDataDict[level];
    }

    private float getEquipmentStat(EquipmentItem.AbilityType type)
    {
        return m_equipment == null ? 0f : m_equipment.GetStat(type);
    }

    private float getBuff(MonsterCardBuffType type)
    {
        float value;
        return m_buffs.TryGetValue(type, out value) ? value : 0f;
    }

    private void updateSkills(int activeSkillLevel)
    {
        MonsterCardGradeData gradeData = GradeData;
        // A skill id of 0 in the grade row means no skill of that kind and leaves the field null;
        // the active skill level is raised to at least 1.
        skillActive = gradeData.active_skill != 0 ? new SkillActive(gradeData.active_skill, activeSkillLevel < 1 ? 1 : activeSkillLevel) : null;
        skillLeader = gradeData.leader_skill != 0 ? new SkillLeader(gradeData.leader_skill) : null;
        skillPassive = gradeData.passive_skill != 0 ? new SkillPassive(gradeData.passive_skill) : null;
    }
}
