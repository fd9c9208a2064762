using System;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Story dungeon defeat: the defeat sequence runs once the loss has been sent (a repeat run first
/// checks its stop-on-defeat condition); it hides the surviving enemies and opens the defeat panel
/// after the ending effect, which offers a story run played by hand to continue. The other modes
/// send their own clear request.
/// </summary>
public class SlotMachinePlayerDefeatProcessor : IStateProcessor
{
    protected SlotMachinePlayer m_parent;

    public SlotMachinePlayerDefeatProcessor(SlotMachinePlayer parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        requestResult(defeatProcess);
    }

    protected virtual void requestResult(Action done)
    {
        DungeonManager dungeonManager = TMonoSingleton<DungeonManager>.Instance;
        dungeonManager.RequestDungeonResultData(false, delegate
        {
            if (dungeonManager.IsRepeatMode())
            {
                dungeonManager.CheckRepeatStoryDungeonDefeatCondition(true);
            }
            done();
        });
    }

    private void defeatProcess()
    {
        UIInGame gameUI = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        gameUI.GetCreatureInfoView().GetMonsterView().ResetRemainAttackTurn();
        gameUI.GetCreatureInfoView().GetBossView().ResetRemainAttackTurn();
        gameUI.GetMonsterCardView().gameObject.SetActive(false);

        TMonoSingleton<RendererManager>.Instance.PlayEventCamera("Camera_ClearStart", 2f);

        new UpdateTimer().Start(1.0f, delegate
        {
            gameUI.GetBottomMenuView().ResetFast();
            gameUI.GetBottomMenuView().ResetAuto();

            Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
            if (dungeon != null)
            {
                foreach (Creature monster in dungeon.GetEnemy().GetCreatureGroup().GetCreatures())
                {
                    if (monster.IsDie() == false)
                    {
                        monster.GetRenderer().GetObject().SetActive(false);
                    }
                }
            }

            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(InGameAudioClipType.fx_lose));
            gameUI.PlayEndingSpriteEffect(delegate
            {
                // A story run played by hand may go on after its loss.
                DungeonManager dungeonManager = TMonoSingleton<DungeonManager>.Instance;
                gameUI.GetInGameDefeat().Init(false, dungeonManager.playType == PlayType.kNormalDungeon && dungeonManager.IsRepeatMode() == false);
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
