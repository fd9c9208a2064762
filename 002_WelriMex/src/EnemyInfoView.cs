using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;

/// <summary>
/// The enemies' health: the yellow bar is what they have left, the red bar what they would have
/// left after the points gathered this turn; also the turns until they attack.
/// </summary>
public class EnemyInfoView : MonoBehaviour
{
    [SerializeField] private Slider m_sliderYellow;
    [SerializeField] private Slider m_sliderRed;
    [SerializeField] private GameObject m_objectAttackTurn;
    [SerializeField] private Text m_textRemainAttackTurn;

    public void MoveYellowSlider()
    {
        m_sliderYellow.value = getHpRate(0f);
        m_sliderRed.value = m_sliderYellow.value;
    }

    public void MoveRedSlider(float totalPoint)
    {
        m_sliderRed.value = getHpRate(totalPoint);
    }

    /// <summary>
    /// Both bars drop at once by damage.
    /// </summary>
    public void SetImmediateSlider(float damage)
    {
        m_sliderYellow.value = getHpRate(damage);
        m_sliderRed.value = m_sliderYellow.value;
    }

    public void ResetCurrentDamage()
    {
        m_sliderRed.value = m_sliderYellow.value;
    }

    /// <summary>
    /// Shows the turns until the first living monster attacks.
    /// </summary>
    public void EnableAttackTurn(bool enable = true)
    {
        m_objectAttackTurn.SetActive(enable);
        if (enable)
        {
            RefreshAttackTurn();
        }
    }

    public void RefreshAttackTurn()
    {
        Monster monster = getEnemies().Find(creature => !creature.IsDie()) as Monster;
        m_textRemainAttackTurn.text = null == monster ? string.Empty : monster.RemainAttackTurn.ToString();
    }

    public void ResetRemainAttackTurn()
    {
        m_textRemainAttackTurn.text = string.Empty;
        m_objectAttackTurn.SetActive(false);
    }

    private List<Creature> getEnemies()
    {
        return TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures();
    }

    private float getHpRate(float damage)
    {
        float hp = 0f;
        float maxHp = 0f;
        foreach (Creature creature in getEnemies())
        {
            hp += Mathf.Max(creature.Hp, 0f);
            maxHp += creature.MaxHp;
        }
        return maxHp <= 0f ? 0f : Mathf.Clamp01((hp - damage) / maxHp);
    }
}
