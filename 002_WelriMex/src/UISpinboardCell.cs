/*
 * One row of a spinboard list. SetSpinboard chooses which level's data to show and fills in the
 * icon, the name and the skill description. It then turns on only the buttons that fit the board's
 * state: craft for an unowned board, and level up plus equip or an equipped marker for an owned
 * one. SetButtonEvents and SetSpinboard store callbacks and data in fields. The click handlers
 * later pass the stored data id, level data and info to those callbacks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using PelbeLor.Library;

public class UISpinboardCell : MonoBehaviour
{
    [SerializeField]
    private Image m_imageBackgroundImage = null;
    [SerializeField]
    private Sprite m_spriteBackground1 = null;
    [SerializeField]
    private Sprite m_spriteBackground2 = null;
    [SerializeField]
    private Image m_imageSpinboardIcon = null;
    [SerializeField]
    private Text m_textSpinboardName = null;
    [SerializeField]
    private Text m_textSpinboardNameShadow = null;
    [SerializeField]
    private Text m_textSpinboardDescription = null;
    [SerializeField]
    private GameObject m_objectLevelUpButton = null;
    [SerializeField]
    private GameObject m_objectCraftButton = null;
    [SerializeField]
    private GameObject m_objectEquipButton = null;
    [SerializeField]
    private GameObject m_objectEquippingImage = null;

    /// <summary>
    /// These callbacks are set by SetButtonEvents. They stay null until then, and each click
    /// handler checks for null before invoking.
    /// </summary>
    private Action<int, SpinboardLevelData> m_onClickCraftButton;
    private Action<int, SpinboardLevelData, SpinboardInfo> m_onClickLevelUpButton;
    private Action<int, SpinboardLevelData, SpinboardInfo> m_onClickEquipButton;

    /// <summary>
    /// The current data, data id and info are set together by SetSpinboard and read by every click
    /// handler. A null m_spinboardInfo means the board is not owned.
    /// </summary>
    private SpinboardLevelData m_currentData;
    private int m_currentDataId;
    private SpinboardInfo m_spinboardInfo;

    public void SetButtonEvents(Action<int, SpinboardLevelData> onClickCraftButton, Action<int, SpinboardLevelData, SpinboardInfo> onClickLevelUpButton, Action<int, SpinboardLevelData, SpinboardInfo> onClickEquipButton)
    {
        m_onClickCraftButton = onClickCraftButton;
        m_onClickLevelUpButton = onClickLevelUpButton;
        m_onClickEquipButton = onClickEquipButton;
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    public void SetSpinboard(int index, int dataId, Dictionary<int, SpinboardLevelData> spinboardLevelData, SpinboardInfo spinboardInfo)
    {
        // Rows alternate backgrounds by index: even rows get the first sprite and odd rows the
        // second.
        setBackgroundImage(index % 2 == 0);

        // 보유하고 있지 않은 것이면 Lv. 1 데이터를 표시한다.
        int dataKey = spinboardInfo == null ? 1 : spinboardInfo.level;
        m_currentDataId = dataId;
        // Throws if the dictionary has no entry for the chosen level. An unowned board therefore
        // needs level 1 data to be present.
        m_currentData = spinboardLevelData[dataKey];
        m_spinboardInfo = spinboardInfo;


        // Every button and the equipped marker are hidden first. The branches below then turn on
        // only what applies, so nothing from an earlier call stays visible.
        disableAllButtons();
        // The icon is loaded from the resource path Sprites/SpinboardIcons/ followed by the level
        // data's icon name.
        setSpinboardIcon(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/SpinboardIcons/{0}", spinboardLevelData[dataKey].icon)));
        setSpinboardDescription(getSpinboardDescription(spinboardLevelData[dataKey]));

        if (m_spinboardInfo == null)
        {
            setSpinboardName(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(spinboardLevelData[dataKey].name));
            m_objectCraftButton.SetActive(true);
        }
        else
        {
            int spinboardLevel = m_spinboardInfo.level;
            setSpinboardName(string.Format("Lv.{0} {1}", spinboardLevel, TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(spinboardLevelData[dataKey].name)));
            // The level-up button appears only if the global spinboard data for this id has a next
            // level. For example, a level 3 board shows it only when a level 4 entry exists.
            if (true == TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[dataId].spinboardLevelDataDict.ContainsKey(spinboardLevel + 1))
            {
                m_objectLevelUpButton.SetActive(true);
            }

            // If the user's equipped spinboard id matches this board, the equipped marker is
            // shown. Otherwise the equip button is shown.
            if (TMonoSingleton<UserManager>.Instance.UserProperty.spinboard == m_spinboardInfo.spinboardId)
            {
                m_objectEquippingImage.SetActive(true);
            }
            else
            {
                m_objectEquipButton.SetActive(true);
            }
        }

    }

    private void setBackgroundImage(bool one)
    {
        m_imageBackgroundImage.EnableSprite(one == true ? m_spriteBackground1 : m_spriteBackground2, false);
    }

    private void disableAllButtons()
    {
        m_objectLevelUpButton.SetActive(false);
        m_objectCraftButton.SetActive(false);
        m_objectEquipButton.SetActive(false);
        m_objectEquippingImage.SetActive(false);
    }

    /// <summary>
    /// Builds one "- " line per nonzero skill id in skillList. Each skill's description string is
    /// used as a format string with the skill's value. A line break is added after index i only
    /// when the next id is nonzero. For example, [5, 0, 7] gives "- A", then "- C" on the next
    /// line, with no blank line for the zero. A skill id missing from the skill dictionary throws.
    /// </summary>
    private string getSpinboardDescription(SpinboardLevelData data)
    {
        StringBuilder builder = new StringBuilder();

        for (int i = 0; i < data.skillList.Count; ++i)
        {
            if (data.skillList[i] != 0)
            {
                SkillLeaderData skill = TMonoSingleton<LogicDataManager>.Instance.SkillLeaderDataStorage.SkillLeaderDataDict[data.skillList[i]];

                builder.Append(string.Format("- {0}", string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(skill.skillDesc), skill.value)));
            }

            if (i < data.skillList.Count - 1 && data.skillList[i + 1] != 0)
            {
                builder.AppendLine();
            }
        }

        return builder.ToString();
    }

    private void setSpinboardIcon(Sprite sprite)
    {
        m_imageSpinboardIcon.EnableSprite(sprite, true);
    }

    private void setSpinboardName(string name)
    {
        m_textSpinboardName.text = name;
        m_textSpinboardNameShadow.text = name;
    }

    private void setSpinboardDescription(string description)
    {
        m_textSpinboardDescription.text = description;
    }

    public void OnClickLevelUpButton()
    {
        if (m_onClickLevelUpButton != null)
        {
            m_onClickLevelUpButton(m_currentDataId, m_currentData, m_spinboardInfo);
        }
    }

    public void OnClickCraftButton()
    {
        if (m_onClickCraftButton != null)
        {
            m_onClickCraftButton(m_currentDataId, m_currentData);
        }
    }

    public void OnClickEquipButton()
    {
        if (m_onClickEquipButton != null)
        {
            m_onClickEquipButton(m_currentDataId, m_currentData, m_spinboardInfo);
        }
    }

    public void OnClickInformationButton()
    {
        UISpinboardInformationView view = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kSpinboardInformation) as UISpinboardInformationView;
        // An unowned board opens the information view at level 1, the same level SetSpinboard
        // shows for it.
        view.SetSpinboardInfo(m_currentDataId, m_spinboardInfo == null ? 1 : m_spinboardInfo.level);
        TMonoSingleton<UIManager>.Instance.Open(UIType.kSpinboardInformation, 0, true);
    }
}
