/// <summary>
/// A monster card's leader skill, by its SkillLeaderData id.
/// </summary>
public class SkillLeader
{
    public int m_skillId;

    public SkillLeader(int skillId)
    {
        m_skillId = skillId;
    }

    public int GetSkillId()
    {
        return m_skillId;
    }
}
