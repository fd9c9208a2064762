/*
 * Handles a day-dungeon win: the player's creatures play their win animation right away, then once
 * the result data request calls back, the fast button is reset, the clear camera plays and the
 * result UI opens.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

public class SlotMachinePlayerDayVictoryProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;
    private Player m_enemy;    

    private SlotMachinePlayerDayVictoryProcessor()
    {
    }

    public SlotMachinePlayerDayVictoryProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        foreach (Creature creature in m_parent.GetCreatureGroup().GetCreatures())
        {
            creature.GetRenderer().Play(CreatureAnimationType.kWin);
        }

        // true marks this request as a victory, the counterpart of the false sent by the defeat
        // state.
        TMonoSingleton<DungeonManager>.Instance.RequestDayDungeonResultData(true, delegate {
            resultUIOpen();
        });

    }

    private void resultUIOpen()
    {
        (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetBottomMenuView().ResetFast();
        TMonoSingleton<RendererManager>.Instance.PlayEventCamera("Camera_ClearStart", 2f);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kResult, 0, false);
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
