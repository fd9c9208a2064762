/*
 * Pairs a skill id with a level and reads everything else from the shared SkillActiveData row on
 * each access. Since nothing is cached, a change to level shows up in valueData at once.
 */
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// A monster card's active skill at its current level; the rest comes from its SkillActiveData row.
/// </summary>
public class SkillActive
{
    public int m_skillId;
    public int level;

    public SkillActive(int skillId, int level)
    {
        m_skillId = skillId;
        this.level = level;
    }

    private SkillActiveData data
    {
        // Looked up afresh on every read; needs LogicDataManager initialized and the id present in
        // the skill table.
        get { return TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[m_skillId]; }
    }

    /// <summary>
    /// Value, duration and cooldown at the current level.
    /// </summary>
    public SkillActiveLevelData valueData { get { return data.levelData[level]; } }
    public SkillActiveOption option { get { return data.option; } }
    public SkillActiveTarget target { get { return data.target; } }
    public SkillActiveTargetType targetType { get { return data.targetType; } }
    public string icon { get { return data.icon; } }
    public string battleIcon { get { return data.battleIcon; } }
    public BuffPositionType battleIconPosition { get { return data.battleIconPosition; } }
    public string baseEffect { get { return data.baseEffect; } }
    public string targetEffect { get { return data.targetEffect; } }
    public string target_board_effect { get { return data.target_board_effect; } }
    public string skillActiveDesc { get { return data.skillActiveDesc; } }

    public int GetSkillId()
    {
        return m_skillId;
    }

    public string GetSkillNameKey()
    {
        return data.name;
    }

    public string GetSkillDescKey()
    {
        return data.desc;
    }

    /// <summary>
    /// Only increments level; valueData then indexes levelData with the new level on its next read.
    /// </summary>
    public void LevelUp()
    {
        level++;
    }
}
