using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A guild skill and the level the guild's level gives it; level 0 shows it locked.
/// </summary>
public class UIGuildPassiveSkill : MonoBehaviour
{
    [SerializeField] private Text m_textLevel;
    [SerializeField] private GameObject m_objectLock;

    public void SetSkill(GuildSkillData skillData, int guildLevel, int skillLevel)
    {
        m_textLevel.text = string.Format("Lv.{0}", skillLevel);
        m_objectLock.SetActive(skillLevel <= 0);
    }
}
