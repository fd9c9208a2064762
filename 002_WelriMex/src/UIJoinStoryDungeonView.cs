using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

/// <summary>
/// The story stage's join view: stage name and energy cost; it checks the player may enter, holds the
/// repeat-run settings and sweeps a cleared stage with a clear ticket.
/// </summary>
public class UIJoinStoryDungeonView : MonoBehaviour
{
    [SerializeField] private Text m_textStageName;
    [SerializeField] private Text m_textEnergy;
    [SerializeField] private UIStoryDungeonRepeatJoinView m_repeatJoinView;

    private StageData m_stageData;
    private int m_chapterDataId;
    private int m_stageNumber;

    public UIStoryDungeonRepeatJoinView GetRepeatJoinView()
    {
        return m_repeatJoinView;
    }

    public void SetStage(int chapterDataId, int stageNumber, StageData stageData)
    {
        m_stageData = stageData;
        m_chapterDataId = chapterDataId;
        m_stageNumber = stageNumber;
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

    /// <summary>
    /// Sweeps the cleared stage with one clear ticket (the VIP benefit's count): the run's rewards come at
    /// once, for the stage's energy as entering would take.
    /// </summary>
    public void OnClickClearTicketButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        string message = null;
        if (null == TMonoSingleton<DungeonManager>.Instance.FindStoryDungeonClearInfo(m_chapterDataId, m_stageNumber))
        {
            message = "message_useclearticketfailed1";
        }
        else if (userManager.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket) <= 0)
        {
            message = "message_notenoughclearticket";
        }
        else if (!ProcessJoinDungeon())
        {
            return;
        }

        if (null != message)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(message));
            return;
        }

        int energy = m_stageData.energy;
        TMonoSingleton<DungeonManager>.Instance.RequestUseClearTicket(m_chapterDataId, m_stageNumber, 1, (string error, System.Collections.Generic.List<RewardResultInfo> rewards) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                userManager.Stamina -= energy;
                userManager.VipBag.UseBenefit(VipBenefitType.kDungeonClearTicket, 1);
                TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_useclearticketsucceed"));
            }
        });
    }
}
