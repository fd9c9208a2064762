/*
 * Shows one spinboard level's localized name and icon, which SetSpinboardInfo looks up in the
 * spinboard data by board id and level; the close button closes the view.
 */
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Details of a spinboard at a level: name, level and icon.
/// </summary>
public class UISpinboardInformationView : UIBase
{
    [SerializeField] private Text m_textName;
    [SerializeField] private Image m_imageIcon;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kSpinboardInformation;
    }

    public void SetSpinboardInfo(int dataId, int level)
    {
        // Both the board id and the level must be present in the data.
        SpinboardLevelData levelData = LogicDataManager.Instance.SpinboardDataStorage.SpinboardDataDict[dataId].spinboardLevelDataDict[level];
        // Level 3 reads "Lv.3 " followed by the localized name.
        m_textName.text = string.Format("Lv.{0} {1}", level, LogicDataManager.Instance.StringBagStorage.GetString(levelData.name));
        // The icon file named in the level data is loaded from Sprites/SpinboardIcons.
        m_imageIcon.sprite = ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SpinboardIcons/{0}", levelData.icon));
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
