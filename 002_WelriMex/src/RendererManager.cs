using System;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Plays the battle's queued renderer steps one at a time. A creature step hands the creature its
/// attack (a monster first counts its turn; a perfect spin's attack is the dragon attack) and waits
/// until the creature's processor calls Remove and Play (for the dragon attack, its known length); a
/// pay line step draws the line; a func step runs its func between its two delays, then its
/// endAction if it has one (which then decides when to go on), else the next step. Play(bool) names the
/// side whose turn the steps play out (true: the user, false: the enemy): when the queue runs dry that
/// turn finishes. Play() goes on with the side named before, if any.
/// </summary>
public class RendererManager : TMonoSingleton<RendererManager>
{
    private const float m_kDragonAttackTime = 1.2f;

    private readonly List<RendererInfo> m_queue = new List<RendererInfo>();
    private RendererInfo m_current;
    private Player m_turnPlayer;
    private int m_playId;
    private SlotMachine m_resultLineSlotMachine;

    /// <summary>Pay lines drawn in this turn.</summary>
    public int ComboFactor { get; private set; }

    public float TotalPointIncreaseValue = 1f;

    /// <summary>Name of the event camera shot now playing, null when none.</summary>
    public string EventCamera { get; private set; }

    public void AddRenderer(RendererInfo info)
    {
        m_queue.Add(info);
    }

    /// <summary>
    /// Queues a pay line step for each pay line of the slot type in the last spin.
    /// </summary>
    public void AddPayLineAndIconRender(SlotType slotType, SlotMachineNormal slotMachine)
    {
        List<PayLineInfo> payLines = slotMachine.GetPayLineList();
        for (int i = 0; i < payLines.Count; i++)
        {
            if (payLines[i].slotType == slotType)
            {
                AddRenderer(new PayLineRendererInfo(RendererType.PayLine, 0, payLines[i].comboArray[0], 0, i, payLines.Count, slotType, slotMachine));
            }
        }
    }

    public void Remove(RendererInfo info)
    {
        m_queue.Remove(info);
        if (m_current == info)
        {
            m_current = null;
        }
    }

    public void Play(bool isUserTurn)
    {
        Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        m_turnPlayer = isUserTurn ? dungeon.GetUser() : dungeon.GetEnemy();
        Play();
    }

    public void Play()
    {
        if (null != m_current)
        {
            return;
        }
        if (m_queue.Count == 0)
        {
            if (null != m_turnPlayer)
            {
                TurnFinish();
            }
            return;
        }

        RendererInfo info = m_queue[0];
        m_queue.RemoveAt(0);
        m_current = info;
        int playId = m_playId;

        switch (info.rendererType)
        {
            case RendererType.Creature:
            case RendererType.Monster:
                CreatureRendererInfo creatureInfo = info.Casting<CreatureRendererInfo>();
                creatureInfo.creature.GetRenderer().creatureInfo = creatureInfo;
                SlotMachinePlayer attackingUser = creatureInfo.creature.Owner as SlotMachinePlayer;
                if (info.rendererType == RendererType.Creature && null != attackingUser && attackingUser.IsPerfect)
                {
                    // The attack of a perfect (lucky) spin is the dragon attack: its timed hits on
                    // every living enemy are over before the next step.
                    creatureInfo.creature.ChangeState(CreatureState.kDragonAttack, true);
                    after(m_kDragonAttackTime, () => next(info, playId, null));
                    break;
                }
                creatureInfo.creature.ChangeState(info.rendererType == RendererType.Creature ? CreatureState.kAttack : CreatureState.kTurnCheck, true);
                break;
            case RendererType.PayLine:
                PayLineRendererInfo payLineInfo = info.Casting<PayLineRendererInfo>();
                m_resultLineSlotMachine = payLineInfo.slotMachine;
                ComboFactor++;
                payLineInfo.slotMachine.GetSlotMachineRenderer().GetPayLineRenderer().DrawPayLineInfo(payLineInfo.wheelIndex,
                    payLineInfo.slotMachine.GetPayLineList()[payLineInfo.payLineIndex], false, payLineInfo.payLineCount, () => next(info, playId, null));
                break;
            case RendererType.Func:
                FuncInfo funcInfo = info.Casting<FuncInfo>();
                after(funcInfo.startDelay, () =>
                {
                    if (playId != m_playId)
                    {
                        return;
                    }
                    if (null != funcInfo.func)
                    {
                        funcInfo.func();
                    }
                    after(funcInfo.endDelay, () => next(info, playId, funcInfo.endAction));
                });
                break;
            default:
                next(info, playId, null);
                break;
        }
    }

    /// <summary>
    /// Ends the turn of the side playing now (the side that has the turn when none was named): the rest
    /// of the queue is dropped.
    /// </summary>
    public void TurnFinish()
    {
        Player player = m_turnPlayer;
        m_turnPlayer = null;
        m_queue.Clear();
        m_current = null;
        ComboFactor = 0;

        if (null == player)
        {
            player = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetTurnController().GetCurrentTurn() as Player;
        }
        if (null != player)
        {
            player.ChangeState(PlayerState.kTurnFinish, false);
        }
    }

    /// <summary>
    /// Shows the user's character in the combo motion the total point reaches, never going back down.
    /// </summary>
    public void DrawComboMotion(float totalPoint)
    {
        Character character = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0] as Character;
        int motion = character.GetAnimationNumber(totalPoint);
        if (motion > character.PlayedComboMotion)
        {
            character.PlayedComboMotion = motion;
            character.GetRenderer().comboValue = motion;
        }
    }

    public void PlayEventCamera(string cameraName, float duration)
    {
        EventCamera = cameraName;
        int playId = m_playId;
        after(duration, () =>
        {
            if (playId == m_playId && EventCamera == cameraName)
            {
                EventCamera = null;
            }
        });
    }

    public void DestoryResultLine()
    {
        if (null != m_resultLineSlotMachine)
        {
            m_resultLineSlotMachine.GetSlotMachineRenderer().GetPayLineRenderer().CancelDrawingPayLine();
            m_resultLineSlotMachine = null;
        }
    }

    /// <summary>
    /// Drops every queued step; steps still waiting on a delay do not go on.
    /// </summary>
    public void Clear()
    {
        m_playId++;
        m_queue.Clear();
        m_current = null;
        m_turnPlayer = null;
        ComboFactor = 0;
        TotalPointIncreaseValue = 1f;
        EventCamera = null;
    }

    private void next(RendererInfo info, int playId, Action endAction)
    {
        if (playId != m_playId || m_current != info)
        {
            return;
        }
        m_current = null;
        if (null != endAction)
        {
            endAction();
        }
        else
        {
            Play();
        }
    }

    private static void after(float delay, Action action)
    {
        if (delay <= 0f)
        {
            action();
        }
        else
        {
            new UpdateTimer().Start(delay, action);
        }
    }
}
