using PelbeLor.Library;

/// <summary>
/// End of the user turn: the turn is counted, the character stands, fever ends, cards and attack are off and the player buff icons count down.
/// </summary>
public class SlotMachinePlayerTurnFinishProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    public SlotMachinePlayerTurnFinishProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
        {
            if (creature.IsDie() == false)
            {
                creature.ChangeState(CreatureState.kBattleIdle, true);
            }
        }

        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        dungeon.CurrentSlotTurnIndex++;
        dungeon.EnableAttack(false);
        TMonoSingleton<DungeonManager>.Instance.IsFever = false;
        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        gameUI.GetMonsterCardView().DisableMonsterCard();
        gameUI.GetBuffMenuView().CheckPlayerTurn();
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
