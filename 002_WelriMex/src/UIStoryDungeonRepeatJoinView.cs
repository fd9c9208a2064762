/*
 * Holds the repeat-run conditions for a story dungeon. Initialize creates a fresh
 * RepeatStoryDungeonData and sets the energy, max-level and defeat radio groups to its defaults.
 * Each selection handler then updates its radio group and the matching data field together.
 * Callers read the result through RepeatStoryDungeonData, which stays null until Initialize runs.
 */
using PelbeLor.Library;
using UnityEngine;

public class UIStoryDungeonRepeatJoinView : MonoBehaviour
{
    private RepeatStoryDungeonData m_repeatStoryDungeonData;

    public RepeatStoryDungeonData RepeatStoryDungeonData
    {
        get 
        {
            return m_repeatStoryDungeonData;
        }
    }

    [SerializeField]
    private UIRadioBoxController m_radioBoxControllerEnergy;
    [SerializeField]
    private UIRadioBoxController m_radioBoxControllerLevel;
    [SerializeField]
    private UIRadioBoxController m_radioBoxControllerDefeat;

    /// <summary>
    /// Each call discards any earlier choices and starts again from the data's default conditions.
    /// </summary>
    public void Initialize()
    {
        m_radioBoxControllerEnergy.Initialize();          
        m_radioBoxControllerLevel.Initialize();
        m_radioBoxControllerDefeat.Initialize();          
    
        m_repeatStoryDungeonData = new RepeatStoryDungeonData();
        m_radioBoxControllerEnergy.SetCurrentId((int)m_repeatStoryDungeonData.EnergyCondition);
        m_radioBoxControllerLevel.SetCurrentId((int)m_repeatStoryDungeonData.MaxLevelCondition);
        m_radioBoxControllerDefeat.SetCurrentId((int)m_repeatStoryDungeonData.DefeatCondition);
    }

    public void Display(bool display)
    {
        this.gameObject.SetActive(display);       
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        Display(false);
    }

    /// <summary>
    /// The radio id is cast straight to the condition enum, so radio ids must match the enum
    /// values; the two handlers below work the same way.
    /// </summary>
    public void OnSelectEnergy(int id)
    {
        m_radioBoxControllerEnergy.SetCurrentId(id);
        m_repeatStoryDungeonData.EnergyCondition = (RepeatStoryDungeonCondition_Energy)id;
    }

    public void OnSelectLevel(int id)
    {
        m_radioBoxControllerLevel.SetCurrentId(id);
        m_repeatStoryDungeonData.MaxLevelCondition = (RepeatStoryDungeonCondition_MaxLevel)id;
    }

    public void OnSelectDefeat(int id)
    {
        m_radioBoxControllerDefeat.SetCurrentId(id);
        m_repeatStoryDungeonData.DefeatCondition = (RepeatStoryDungeonCondition_Defeat)id;
    }
}
