using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The guild raid's join view: the stage to fight; it checks the player may enter (the raid energy
/// is checked before it opens).
/// </summary>
public class UIJoinGuildRaidView : MonoBehaviour
{
    [SerializeField] private Text m_textStageName;

    public void SetStage(GuildRaidInfo guildRaidInfo, StageData stageData)
    {
        m_textStageName.text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(stageData.stage_name);
    }

    public bool ProcessJoinDungeon()
    {
        return UIJoinStoryDungeonView.CheckJoinDungeon(0);
    }
}
