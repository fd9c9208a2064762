using PelbeLor.Library;

/// <summary>
/// End of the user turn: the character stands, fever ends, cards and attack are off and the player buff icons count down.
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

        TMonoSingleton<DungeonManager>.Instance.IsFever = false;
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().EnableAttack(false);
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
