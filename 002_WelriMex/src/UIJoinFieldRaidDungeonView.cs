using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The field raid's join view: the next stage and its energy cost; it checks the player may enter.
/// </summary>
public class UIJoinFieldRaidDungeonView : MonoBehaviour
{
    [SerializeField] private Text m_textStage;
    [SerializeField] private Text m_textEnergy;

    private BattleFieldRaidData m_fieldRaidData;
    private BattleFieldRaidInfo m_fieldRaidInfo;

    public void SetStageData(BattleFieldRaidData fieldRaidData, BattleFieldRaidInfo fieldRaidInfo)
    {
        m_fieldRaidData = fieldRaidData;
        m_fieldRaidInfo = fieldRaidInfo;
    }

    public void Refresh()
    {
        int stage = getNextStage();
        m_textStage.text = stage.ToString();
        m_textEnergy.text = m_fieldRaidData.stageList[stage].energy.ToString();
    }

    public bool ProcessJoinDungeon()
    {
        return UIJoinStoryDungeonView.CheckJoinDungeon(m_fieldRaidData.stageList[getNextStage()].energy);
    }

    private int getNextStage()
    {
        return (m_fieldRaidInfo.isClear ? 1 : 0) + 1;
    }
}
