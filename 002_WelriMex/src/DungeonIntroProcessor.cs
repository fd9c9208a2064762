using PelbeLor.Library;

/// <summary>
/// Start of a run: both sides are built, the character runs in while the monsters stand, and after
/// the run-in (and the stage's story, if it has one) the turns start.
/// </summary>
public class DungeonIntroProcessor : IStateProcessor
{
    private const float kRunInTime = 1.0f;
    private readonly Dungeon m_parent;

    public DungeonIntroProcessor(Dungeon parent)
    {
        m_parent = parent;
    }

    public void Begin()
    {
        m_parent.CreatePlayers();
        m_parent.GetUser().GetCreatureGroup().ChangeState(CreatureState.kRun, true);

        new UpdateTimer().Start(kRunInTime, delegate
        {
            if (TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() != m_parent)
            {
                return;
            }
            // A story stage tells its story before the turns start.
            TMonoSingleton<StoryManager>.Instance.PlayStageStory(m_parent, delegate
            {
                m_parent.GetUser().GetCreatureGroup().ChangeState(CreatureState.kBattleIdle, true);
                m_parent.ChangeState(WelriMex.Logic.DungeonState.kPlaying, true);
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
