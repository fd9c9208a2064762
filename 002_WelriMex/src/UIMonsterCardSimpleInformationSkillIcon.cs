/*
 * Draws one skill slot of the card summary: an empty placeholder with a type label when the id is
 * 0, or the skill's icon otherwise. The serialized m_skillType fixes each instance to the active,
 * passive or leader kind. That kind picks both the label text and the data storage that the icon
 * name is read from.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 몬스터 카드 간단한 정보 스킬 아이콘 View
/// </summary>
public class UIMonsterCardSimpleInformationSkillIcon : MonoBehaviour
{
    /// <summary>
    /// 스킬 타입
    /// </summary>
    [SerializeField]
    private SkillType m_skillType;

    /// <summary>
    /// 스킬 없음
    /// </summary>
    [SerializeField]
    private GameObject m_emptySkillObject;
    /// <summary>
    /// 스킬 있음
    /// </summary>
    [SerializeField]
    private GameObject m_skillObject;

    /// <summary>
    /// 스킬 아이콘 이미지
    /// </summary>
    [SerializeField]
    private Image m_imageSkillIcon;

    /// <summary>
    /// 스킬 타입 텍스트
    /// </summary>
    [SerializeField]
    private Text m_textSkillType;
    
    /// <summary>
    /// 스킬 Id 설정부
    /// </summary>
    public void SetSkillId(int skillId)
    {
        // An id of 0 means no skill, so the placeholder and its type label replace the icon.
        if(skillId == 0)
        {
            m_emptySkillObject.SetActive(true);
            m_skillObject.SetActive(false);

            m_textSkillType.text = getSkillTypeString(m_skillType);
        }
        else
        {
            m_emptySkillObject.SetActive(false);
            m_skillObject.SetActive(true);

            // The icon name is looked up by id in the storage for this instance's own m_skillType.
            // The sprite is then loaded from "Sprites/SkillIcons/<icon>".
            m_imageSkillIcon.EnableSprite(getSkillIconSprite(m_skillType, skillId));
        }
    }

    /// <summary>
    /// 스킬 타입에 해당하는 문자열 반환
    /// </summary>
    private string getSkillTypeString(SkillType type)
    {
        // A type outside the three cases returns an empty label.
        string result = string.Empty;
        switch (type)
        {
            case SkillType.kActive:
                result = "Active\nSkill";
                break;

            case SkillType.kPassive:
                result = "Passive\nSkill";
                break;

            case SkillType.kLeader:
                result = "Leader\nSkill";
                break;
        }
        return result;
    }

    /// <summary>
    /// 스킬 타입의 아이콘 스프라이트 반환
    /// </summary>
    private Sprite getSkillIconSprite(SkillType type, int skillId)
    {
        // A type outside the three cases leaves the sprite null.
        Sprite sprite = null;
        switch (type)
        {
            case SkillType.kActive:
                sprite = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId].icon));
                break;

            case SkillType.kPassive:
                sprite = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[skillId].icon));
                break;

            case SkillType.kLeader:
                sprite = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SkillIcons/{0}", LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[skillId].icon));
                break;
        }
        return sprite;
    }
}
