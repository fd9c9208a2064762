/*
 * Handles a loss in the day dungeon: it asks the dungeon manager for the result data as a defeat
 * and, once that request calls back, tears down the battle view and shows the defeat screen.
 */
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

public class SlotMachinePlayerDayDefeatProcessor : IStateProcessor
{
    private SlotMachinePlayer m_parent;
    private Player m_enemy;

    private SlotMachinePlayerDayDefeatProcessor()
    {
    }

    public SlotMachinePlayerDayDefeatProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        TMonoSingleton<DungeonManager>.Instance.RequestDayDungeonResultData(false, delegate {
            defeatProcess();
        });
    }

    private void defeatProcess()
    {
        UIInGame gameui = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        // Both remaining-attack-turn counters are reset and the card view hidden before the clear
        // camera plays.
        gameui.GetCreatureInfoView().GetMonsterView().ResetRemainAttackTurn();
        gameui.GetCreatureInfoView().GetBossView().ResetRemainAttackTurn();
        gameui.GetMonsterCardView().gameObject.SetActive(false);

        TMonoSingleton<RendererManager>.Instance.PlayEventCamera("Camera_ClearStart", 2f);


        // After one second the fast and auto buttons are reset, enemies are hidden and the lose
        // sound plays; the defeat popup opens only when the ending sprite effect finishes.
        UpdateTimer timer2 = new UpdateTimer();
        timer2.Start(1.0f, delegate
        {
            gameui.GetBottomMenuView().ResetFast();
            gameui.GetBottomMenuView().ResetAuto();

            foreach (Creature monster in TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures())
            {
                // Dead monsters are skipped, so only living ones have their objects hidden.
                if (monster.IsDie()) continue;

                monster.GetRenderer().GetObject().SetActive(false);
            }

            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_lose));

            gameui.PlayEndingSpriteEffect(delegate
            {
                gameui.GetInGameDefeat().Init(false);
            });
        });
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
