/*
 * Begin picks a PlayerState from two inputs: the DungeonManager's current play type and the
 * cleared flag fixed at construction. It then moves the dungeon's user into that state with one
 * call. Update, End and Pause are empty, so the whole transition happens in Begin.
 */
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Cleared or failed: hands the end to the user's victory or defeat state of the current play
/// type, which sends the clear request and shows the result.
/// </summary>
public class DungeonEndProcessor : IStateProcessor
{
    private readonly Dungeon m_parent;
    /// <summary>
    /// Set once in the constructor; reporting the opposite outcome requires a new processor.
    /// </summary>
    private readonly bool m_isCleared;

    public DungeonEndProcessor(Dungeon parent, bool isCleared)
    {
        m_parent = parent;
        m_isCleared = isCleared;
    }

    public void Begin()
    {
        PlayerState state;
        // Example: a guild raid play type that was not cleared maps to kGuildRaidDefeat, and the
        // same play type when cleared maps to kGuildRaidVictory.
        switch (TMonoSingleton<DungeonManager>.Instance.playType)
        {
            case PlayType.kBattleInfinite:
                state = m_isCleared ? PlayerState.kInfiniteVictory : PlayerState.kInfiniteDefeat;
                break;
            case PlayType.kDayOfWeek:
                state = m_isCleared ? PlayerState.kDayVictory : PlayerState.kDayDefeat;
                break;
            case PlayType.kFieldRaid:
                state = m_isCleared ? PlayerState.kRaidVictory : PlayerState.kRaidDefeat;
                break;
            case PlayType.kGuildRaid:
                state = m_isCleared ? PlayerState.kGuildRaidVictory : PlayerState.kGuildRaidDefeat;
                break;
            case PlayType.kWeek:
                state = m_isCleared ? PlayerState.kWeekVictory : PlayerState.kWeekDefeat;
                break;
            // Any play type without a case above ends with the plain kVictory or kDefeat state.
            default:
                state = m_isCleared ? PlayerState.kVictory : PlayerState.kDefeat;
                break;
        }

        m_parent.GetUser().ChangeState(state, true);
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
