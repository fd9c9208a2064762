using UnityEngine;
using PelbeLor.Library;

/// <summary>
/// The battle's creature info: the character slot with the character's health bar, and the enemy
/// view, for a monster wave or a boss.
/// </summary>
public class CreatureInfoView : MonoBehaviour
{
    [SerializeField] private CharacterSlot m_characterSlot;
    [SerializeField] private EnemyInfoView m_monsterView;
    [SerializeField] private EnemyInfoView m_bossView;
    [SerializeField] private UIHealthpointBar m_characterHealthpointBar;

    public void DisplayCharacters()
    {
        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        m_characterSlot.gameObject.SetActive(true);

        Creature character = dungeon.GetUser().GetCreatureGroup().GetCreatures()[0];
        m_characterHealthpointBar.gameObject.SetActive(true);
        m_characterHealthpointBar.SetCreature(character);
        m_characterHealthpointBar.Follow(character.GetRenderer().GetRootObject());

        DisplayEnemies();
    }

    /// <summary>
    /// Shows the enemies of the wave on the field: full bars, and the turns until they attack, kept
    /// up to date as the monsters count down.
    /// </summary>
    public void DisplayEnemies()
    {
        bool isBoss = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().IsBoss();
        m_monsterView.gameObject.SetActive(!isBoss);
        m_bossView.gameObject.SetActive(isBoss);
        m_monsterView.MoveYellowSlider();
        m_bossView.MoveYellowSlider();

        foreach (Creature creature in TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures())
        {
            Monster monster = creature as Monster;
            if (null != monster)
            {
                monster.RemainAttackTurnAction += refreshAttackTurn;
            }
        }
        refreshAttackTurn(0);
    }

    private void refreshAttackTurn(int remainAttackTurn)
    {
        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        if (null == dungeon || null == dungeon.GetEnemy())
        {
            return;
        }
        m_monsterView.RefreshAttackTurn();
        m_bossView.RefreshAttackTurn();
    }

    public CharacterSlot GetCharacterSlot() { return m_characterSlot; }
    public EnemyInfoView GetMonsterView() { return m_monsterView; }
    public EnemyInfoView GetBossView() { return m_bossView; }
}
