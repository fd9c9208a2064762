using System;
using System.Collections.Generic;
using WelriMex.Link;
using WelriMex.Logic;

namespace WelriMex.Logic
{
    /// <summary>
    /// Story dungeon chapters, keyed by level type * 100 + chapter (e.g. 101).
    /// </summary>
    [Serializable]
    public class BattleStoryDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_story";
        private Dictionary<int, BattleStoryData> m_battleStoryDataDict;

        public Dictionary<int, BattleStoryData> BattleStoryDataDict { get { return m_battleStoryDataDict; } }

        public BattleStoryDataStorage(string path)
        {
            this.Load<BattleStoryDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_battleStoryDataDict = loadRows(plist, BattleStoryData.LoadFromPlist);
        }
    }
}

[Serializable]
public class BattleStoryData
{
    public string chapter_name;
    public int chapter_background;              // background sprite and ChapterPositionData id
    public Dictionary<int, StageData> stageList;  // keyed by stage number, from 1

    public static BattleStoryData LoadFromPlist(PList plist)
    {
        BattleStoryData entry = new BattleStoryData();
        entry.chapter_name = (string)plist["chapter_name"];
        entry.chapter_background = (int)plist["chapter_background"];
        entry.stageList = StageData.LoadStageList((PList)plist["stage"]);
        return entry;
    }
}

/// <summary>
/// A stage of a story dungeon chapter or of a guild raid.
/// </summary>
[Serializable]
public class StageData
{
    public string stage_name;
    public int energy;
    public int character_exp;
    public int view_boss;       // MonsterData id of the boss shown for the stage
    public int wave_num;
    public List<WaveInfo> waves;    // "wave": the monsters of each wave by position, for a stage no server enters (the tutorial's)

    public static Dictionary<int, StageData> LoadStageList(PList plist)
    {
        Dictionary<int, StageData> stageList = new Dictionary<int, StageData>();
        foreach (KeyValuePair<string, object> item in plist)
        {
            StageData stage = DataUtility<StageData>.LoadFromPlist((PList)item.Value);
            object waves;
            if (((PList)item.Value).TryGetValue("wave", out waves))
            {
                stage.waves = new List<WaveInfo>();
                foreach (PList wave in (List<object>)waves)
                {
                    WaveInfo waveInfo = new WaveInfo();
                    waveInfo.monsters = new Dictionary<int, MonsterInfo>();
                    foreach (KeyValuePair<string, object> monster in wave)
                    {
                        waveInfo.monsters.Add(int.Parse(monster.Key), DataUtility<MonsterInfo>.LoadFromPlist((PList)monster.Value));
                    }
                    stage.waves.Add(waveInfo);
                }
            }
            stageList.Add(int.Parse(item.Key), stage);
        }
        return stageList;
    }
}
