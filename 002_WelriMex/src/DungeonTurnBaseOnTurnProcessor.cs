using System.Collections;
using UnityEngine;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// The playing state: gives the turns out and, each frame once the side that has the turn is done,
/// decides what follows: defeat when the user's side is dead, the next wave or victory when the
/// enemies are dead, else the next turn.
/// </summary>
public class DungeonTurnBaseOnTurnProcessor : IStateProcessor
{
    /// <summary>
    /// Set for an enemy turn that starts without the enemy-turn banner; the turn clears it.
    /// </summary>
    public static bool IsSuddenAttack = false;

    private readonly Dungeon m_parent;
    private bool m_isPlaying;

    public DungeonTurnBaseOnTurnProcessor(Dungeon parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        m_isPlaying = true;
        CoroutineRunner.Instance.StartCoroutine(run());
        m_parent.GetTurnController().NextTurn();
    }

    private IEnumerator run()
    {
        while (m_isPlaying && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() == m_parent)
        {
            yield return null;
            Update(Time.deltaTime);
        }
    }

    public void Update(float dt)
    {
        ITurnBase turn = m_parent.GetTurnController().GetCurrentTurn();
        if (m_isPlaying == false || turn == null || turn.IsTurnFinish() == false)
        {
            return;
        }

        if (m_parent.GetUser().GetCreatureGroup().IsAllDead())
        {
            m_parent.ChangeState(DungeonState.kFailed, true);
            return;
        }

        if (m_parent.GetEnemy().GetCreatureGroup().IsAllDead())
        {
            if (m_parent.NextWave() == false)
            {
                m_parent.ChangeState(DungeonState.kCleared, true);
                return;
            }
            (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetCreatureInfoView().DisplayEnemies();
        }

        m_parent.GetTurnController().NextTurn();
    }

    public void End()
    {
        m_isPlaying = false;
    }

    public bool IsInterruptable()
    {
        return true;
    }

    public void Pause(float time)
    {
    }
}
