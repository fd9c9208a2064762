/*
 * Shows a tooltip with a skill's localized name and formatted description next to a skill icon.
 * SetDescription reads the skill from the leader, passive or active storage chosen by type and
 * writes the texts. It then positions the panel and arrow from the slot's anchored x and shows
 * both. Display turns the panel and arrow on or off together and records the state that IsEnable
 * reports.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

public class UIMonsterCardSkillDescription : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_rect;

    /// <summary>
    /// 이름
    /// </summary>
    [SerializeField]
    private Text m_textName;
    /// <summary>
    /// 설명
    /// </summary>
    [SerializeField]
    private Text m_textDescription;
    [SerializeField]
    private RectTransform m_arrowImageRect;

    /// <summary>
    /// The values are kInvalid 0, kLeader 1, kPassive 2 and kActive 3.
    /// </summary>
    public enum SkillType
    {
        kInvalid = 0,
        kLeader,
        kPassive,
        kActive,  
    }

    private bool m_isEnable;

    public bool IsEnable
    {
        get { return m_isEnable; }
    }

    /// <summary>
    /// 아이템 정보 표시
    /// 설정이 되지 않을 경우 정보창 감춤
    /// </summary>
    public void SetDescription(int skillId, RectTransform skillSlotRect, SkillType type, int skillLevel, int tabIndex = 1)
    {
        var itemKind = type;
        string name = string.Empty;
        string description = string.Empty;

        // If the type is kInvalid or the id is missing from its storage, the name and description
        // stay empty. The tooltip is still positioned and shown.
        if (itemKind == SkillType.kLeader)
        {
            if (LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict.ContainsKey(skillId))
            {
                SkillLeaderData leaderSkillData = LogicDataManager.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[skillId];

                name = LogicDataManager.Instance.StringBagStorage.GetString(leaderSkillData.skillName);
                // The localized description is a format string. Leader skills fill {0} with value,
                // and passive skills fill {0} with value and {1} with condition_value.
                description = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(leaderSkillData.skillDesc), leaderSkillData.value); 
            }
        }
        else if (itemKind == SkillType.kPassive)
        {
            if (LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict.ContainsKey(skillId))
            {
                SkillPassiveData passiveSkillData = LogicDataManager.Instance.SkillPassiveDataStorage.SkillPassiveDataDict[skillId];
                name = LogicDataManager.Instance.StringBagStorage.GetString(passiveSkillData.skillName);
                description = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(passiveSkillData.skillDesc), passiveSkillData.value, passiveSkillData.condition_value);
            }
        }
        else if (itemKind == SkillType.kActive)
        {
            if (LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict.ContainsKey(skillId))
            {
                SkillActiveData activeSkillData = LogicDataManager.Instance.SkillActiveDataStorage.SkillActiveDataDict[skillId];
                name = LogicDataManager.Instance.StringBagStorage.GetString(activeSkillData.name);
                // skillLevel indexes levelData directly and must be a valid index there. The value
                // and duration at that level fill {0} and {1}, and {2} gets an empty string.
                description = string.Format(LogicDataManager.Instance.StringBagStorage.GetString(activeSkillData.desc), activeSkillData.levelData[skillLevel].value, activeSkillData.levelData[skillLevel].duration, string.Empty);
            }
        }

        // 설정
        setItemName(name);
        setItemDescription(description);

        //포지션 설정
        setPosition(skillSlotRect, 0, tabIndex);

        // 툴팁 활성화
        Display(true);
    }

    /// <summary>
    /// 아이템 이름 설정
    /// </summary>
    private void setItemName(string name)
    {
        m_textName.text = name;
    }

    /// <summary>
    /// 아이템 설명 설정
    /// </summary>
    private void setItemDescription(string description)
    {
        m_textDescription.text = description;
    }

    /// <summary>
    /// Shifts the slot's x by -140 for type 1 or +140 otherwise, then clamps the panel to the range
    /// -135 to 135. For example, a slot at 200 with type 1 gives 60. A slot at -100 with type 1
    /// gives -240, which is clamped to -135.
    /// </summary>
    void setPosition(RectTransform monsterCardSlotRect, float adjustPosY, int type)
    {
        float dist = type == 1 ? -140 : 140;
        float xClampValue = Mathf.Clamp(monsterCardSlotRect.anchoredPosition.x + dist, -135f, 135f);

        m_rect.anchoredPosition = new Vector2(xClampValue, m_rect.anchoredPosition.y);
        // The arrow takes the shifted x without the clamp, so in the -100 example the panel sits
        // at -135 while the arrow sits at -240.
        m_arrowImageRect.anchoredPosition = new Vector2(monsterCardSlotRect.anchoredPosition.x + dist, m_arrowImageRect.anchoredPosition.y);
    }

    /// <summary>
    /// 활성화
    /// </summary>
    public void Display(bool display)
    {
        m_rect.gameObject.SetActive(display);
        m_arrowImageRect.gameObject.SetActive(display);
        // The flag changes together with both objects, so IsEnable reflects the last Display call.
        m_isEnable = display;
    }
}
