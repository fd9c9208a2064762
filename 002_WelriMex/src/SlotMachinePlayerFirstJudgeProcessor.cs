using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Judges a spin: clears the event marks, then queues the pay lines and combo icons of each weapon
/// symbol (which score the cards) and, after them, hands over to card play (auto play goes on by
/// itself).
/// </summary>
public class SlotMachinePlayerFirstJudgeProcessor : IStateProcessor
{
    protected SlotMachinePlayer m_parent;

    public SlotMachinePlayerFirstJudgeProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public virtual void Begin()
    {
        SlotMachineNormal slotMachine = m_parent.SlotMachine;
        slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DisableAllBorder();
        slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DisablePayLine(0);
        m_parent.SlotEffectOff();

        for (int i = 1; i <= 4; ++i)
        {
            TMonoSingleton<RendererManager>.Instance.AddPayLineAndIconRender((SlotType)i, slotMachine);
        }
        TMonoSingleton<RendererManager>.Instance.AddRenderer(new FuncInfo(RendererType.Func, 0, judgeEnd));
        TMonoSingleton<RendererManager>.Instance.Play();
    }

    private void judgeEnd()
    {
        TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().MagSum += m_parent.GetCreatureGroup().GetCreatures()[0].AttackFactor;

        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        if (TMonoSingleton<DungeonManager>.Instance.AutoPlay)
        {
            gameUI.GetMonsterCardView().AutoPlay();
        }
        else
        {
            gameUI.GetMonsterCardView().EnableMonsterCard();
            m_parent.ChangeState(PlayerState.kEnablePlay, false);
        }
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
