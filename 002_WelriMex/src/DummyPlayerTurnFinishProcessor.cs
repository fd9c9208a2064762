/*
 * Begin walks the parent's creature group once and skips dead creatures. It ticks buffs on living
 * monsters and forces every living creature back to idle, then tells the in-game buff menu view to
 * check the enemy turn. Update, End and Pause do nothing, so all of the work happens in Begin.
 */
using PelbeLor.Library;

/// <summary>
/// End of the enemy turn: living monsters count their buffs down and stand idle again.
/// </summary>
public class DummyPlayerTurnFinishProcessor : IStateProcessor
{
    private DummyPlayer m_parent;

    public DummyPlayerTurnFinishProcessor(DummyPlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
        {
            if (creature.IsDie())
            {
                continue;
            }

            // Only Monster instances get their buffs checked; other living creatures still go idle
            // on the next step.
            Monster monster = creature as Monster;
            if (monster != null)
            {
                monster.CheckBuff();
            }
            creature.ChangeState(CreatureState.kIdle, true);
        }

        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetBuffMenuView().CheckEnemyTurn();
    }

    public void Update(float dt)
    {
    }

    public void End()
    {
    }

    public bool IsInterruptable()
    {
        return true;
    }

    public void Pause(float time)
    {
    }
}
