using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Judges a spin: clears the event marks, then for each weapon symbol draws its pay lines and
/// scores them: every usable deck card of the symbol (the friend card too) gets its attack times
/// the line's wheel count per line, added to the character's attack factor, and each card that scored
/// counts its skill's cooldown down by one. Then card play follows
/// (auto play goes on by itself).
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

        for (SlotType type = SlotType.kHammer; type <= SlotType.kWand; ++type)
        {
            SlotType lineType = type;
            TMonoSingleton<RendererManager>.Instance.AddPayLineAndIconRender(lineType, slotMachine);
            TMonoSingleton<RendererManager>.Instance.AddRenderer(new FuncInfo(RendererType.Func, 0, () => score(lineType)));
        }
        TMonoSingleton<RendererManager>.Instance.AddRenderer(new FuncInfo(RendererType.Func, 0, judgeEnd));
        TMonoSingleton<RendererManager>.Instance.Play();
    }

    private void score(SlotType type)
    {
        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        Creature user = m_parent.GetCreatureGroup().GetCreatures()[0];
        List<MonsterCardSlot> scoredSlots = new List<MonsterCardSlot>();

        foreach (PayLineInfo line in m_parent.SlotMachine.GetPayLineList())
        {
            if (line.slotType != type)
            {
                continue;
            }

            foreach (ClientMonsterCard card in TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCardListOnCurrentDeck(type, true))
            {
                if (card.CanNotUseCard)
                {
                    continue;
                }

                float point = card.Attack * line.comboValue;
                card.AttackFactor += point;
                user.AttackFactor += point;
                gameUI.DrawTotalText(point);
                MonsterCardSlot slot = gameUI.GetMonsterCardView().GetMonsterSlotForMonsterCard(card);
                if (slot != null)
                {
                    slot.SetSlotMachinePoint(point);
                    if (!scoredSlots.Contains(slot))
                    {
                        scoredSlots.Add(slot);
                    }
                }
            }
        }

        // A card whose symbol paid in this spin comes one turn closer to its skill.
        foreach (MonsterCardSlot slot in scoredSlots)
        {
            gameUI.GetMonsterCardView().SetMonsterCardValue(slot);
        }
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
