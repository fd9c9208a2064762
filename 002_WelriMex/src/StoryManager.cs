using System;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// Owns the battle story canvas, made from Prefabs/StoryCanvas the first time it is asked for, and tells a
/// story stage's story (battle_storytelling id: chapter data id * 100 + stage) before its battle.
/// </summary>
public class StoryManager : TMonoSingleton<StoryManager>
{
    private StoryCanvas m_storyCanvas;

    public StoryCanvas GetStoryCanvas()
    {
        if (null == m_storyCanvas)
        {
            m_storyCanvas = InstantiationHelper.Instantiate(ResourceManager.Instance.Load<GameObject>("Prefabs/StoryCanvas")).GetComponent<StoryCanvas>();
        }
        return m_storyCanvas;
    }

    /// <summary>
    /// Tells the story of the story stage being played, then calls storyDone; without one, calls it at once.
    /// </summary>
    public void PlayStageStory(Dungeon dungeon, Action storyDone)
    {
        DungeonManager dungeonManager = TMonoSingleton<DungeonManager>.Instance;
        int chapter, stage;
        dungeonManager.GetCurrentDungeonID(out chapter, out stage);
        StoryData storyData;
        if (dungeonManager.playType == PlayType.kNormalDungeon && TMonoSingleton<LogicDataManager>.Instance.StoryDataStorage.StoryDataDict.TryGetValue(chapter * 100 + stage, out storyData))
        {
            // The monsters a story walked in stand again when the battle goes on.
            GetStoryCanvas().PlayStory(storyData, dungeon, delegate
            {
                dungeon.GetEnemy().GetCreatureGroup().ChangeState(CreatureState.kIdle, true);
                storyDone();
            });
        }
        else
        {
            storyDone();
        }
    }
}
