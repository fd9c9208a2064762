/// <summary>
/// A monster card's passive skill, by its SkillPassiveData id.
/// </summary>
public class SkillPassive
{
    public int m_skillId;

    public SkillPassive(int skillId)
    {
        m_skillId = skillId;
    }

    public int GetSkillId()
    {
        return m_skillId;
    }
}
