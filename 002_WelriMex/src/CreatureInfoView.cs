using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The battle's creature info: the character slot and the enemy view, for a monster wave or a boss.
/// </summary>
public class CreatureInfoView : MonoBehaviour
{
    [SerializeField] private CharacterSlot m_characterSlot;
    [SerializeField] private EnemyInfoView m_monsterView;
    [SerializeField] private EnemyInfoView m_bossView;

    public void DisplayCharacters()
    {
        bool isBoss = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().IsBoss();
        m_characterSlot.gameObject.SetActive(true);
        m_monsterView.gameObject.SetActive(!isBoss);
        m_bossView.gameObject.SetActive(isBoss);
        m_monsterView.MoveYellowSlider();
        m_bossView.MoveYellowSlider();
    }

    public CharacterSlot GetCharacterSlot() { return m_characterSlot; }
    public EnemyInfoView GetMonsterView() { return m_monsterView; }
    public EnemyInfoView GetBossView() { return m_bossView; }
}
