using PelbeLor.Library;

/// <summary>
/// Start of the user turn: counts the dungeon buffs down, ends a respin, clears the points of the last spin (and a monster skill's name) and lets the user spin.
/// </summary>
public class SlotMachinePlayerTurnOnProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;

    public SlotMachinePlayerTurnOnProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        dungeon.CheckBuff();
        TMonoSingleton<DungeonManager>.Instance.IsRespin = false;
        m_parent.GetCreatureGroup().GetCreatures()[0].AttackFactor = 0f;
        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        gameUI.GetMonsterCardView().ResetSlot();
        gameUI.ResetTotalText();
        gameUI.EnableEnemySkillDesc(false);

        m_parent.ChangeState(PlayerState.kEnableSpin, false);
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
