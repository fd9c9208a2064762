using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The story stage's join view: stage name and energy cost; it checks the player may enter, and
/// holds the repeat-run settings.
/// </summary>
public class UIJoinStoryDungeonView : MonoBehaviour
{
    [SerializeField] private Text m_textStageName;
    [SerializeField] private Text m_textEnergy;
    [SerializeField] private UIStoryDungeonRepeatJoinView m_repeatJoinView;

    private StageData m_stageData;

    public UIStoryDungeonRepeatJoinView GetRepeatJoinView()
    {
        return m_repeatJoinView;
    }

    public void SetStage(int chapterDataId, int stageNumber, StageData stageData)
    {
        m_stageData = stageData;
        m_textStageName.text = string.Format("{0}-{1} {2}", chapterDataId % 100, stageNumber, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(stageData.stage_name));
        m_textEnergy.text = stageData.energy.ToString();
    }

    /// <summary>
    /// Back first closes the repeat settings.
    /// </summary>
    public bool OnBackPressed()
    {
        if (m_repeatJoinView.gameObject.activeSelf)
        {
            m_repeatJoinView.Display(false);
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the player has the stage's energy and room for new cards and equipment; else a
    /// message says why not.
    /// </summary>
    public bool ProcessJoinDungeon()
    {
        return CheckJoinDungeon(m_stageData.energy);
    }

    /// <summary>
    /// The entry check the join views share; an energy of 0 skips the energy check.
    /// </summary>
    public static bool CheckJoinDungeon(int energy)
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        string message = null;
        if (userManager.Stamina < energy)
        {
            message = "message_notenoughenergy";
        }
        else if (!userManager.EnoughSpaceForNewMonsterCard(1))
        {
            message = "message_repeatstorydescription_monstercardinventoryslot";
        }
        else if (!userManager.EnoughSpaceForNewEquipments(1))
        {
            message = "message_repeatstorydescription_equipmentinventoryslot";
        }

        if (null != message)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(message));
            return false;
        }
        return true;
    }
}
