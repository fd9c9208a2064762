/*
 * Starts the computer-controlled side's turn by queuing an animation renderer for every living
 * creature in its group plus one function renderer, then playing the RendererManager queue. When
 * the static sudden-attack flag on DungeonTurnBaseOnTurnProcessor is set, the flag is cleared and
 * the queue plays at once. Otherwise the enemy-turn banner is shown and the same queue is built
 * inside the callback handed to DisplayInformationText. Update, End and Pause do nothing, and the
 * state can always be interrupted.
 */
using UnityEngine;
using System;

using PelbeLor.Library;

public class DummyPlayerTurnOnProcessor : IStateProcessor
{
    private DummyPlayer m_parent;
    private Player m_enemy;

    private DummyPlayerTurnOnProcessor()
    {
    }

    public DummyPlayerTurnOnProcessor(DummyPlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        string turnstartText = LogicDataManager.Instance.StringBagStorage.GetString("static_battle_enemyturn");

        if (DungeonTurnBaseOnTurnProcessor.IsSuddenAttack == true)
        {
            // Clearing the static flag here means only this one turn skips the banner; the next
            // turn shows it again.
            DungeonTurnBaseOnTurnProcessor.IsSuddenAttack = false;
            foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
            {
                // Dead creatures get no renderer, so they take no part in the turn's animation.
                if (creature.IsDie()) continue;

                CreatureRendererInfo monsterRendererInfo = new CreatureRendererInfo(RendererType.Monster, 0, creature);
                TMonoSingleton<RendererManager>.Instance.AddRenderer(monsterRendererInfo);
            }

            FuncInfo baseFuncRendererInfo = new FuncInfo(RendererType.Func, 0);
            TMonoSingleton<RendererManager>.Instance.AddRenderer(baseFuncRendererInfo);

            TMonoSingleton<RendererManager>.Instance.Play(false);
        }
        else
        {
            (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).DisplayInformationText(string.Format(turnstartText), UIInGame.InformationTextType.Enemy, delegate 
            {
                foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
                {
                    if (creature.IsDie()) continue;

                    CreatureRendererInfo monsterRendererInfo = new CreatureRendererInfo(RendererType.Monster, 0, creature);
                    TMonoSingleton<RendererManager>.Instance.AddRenderer(monsterRendererInfo);
                }

                FuncInfo baseFuncRendererInfo = new FuncInfo(RendererType.Func, 0);
                TMonoSingleton<RendererManager>.Instance.AddRenderer(baseFuncRendererInfo);

                TMonoSingleton<RendererManager>.Instance.Play(false);
            },3f, 1);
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
