using UnityEngine;

/// <summary>
/// The player's information screen; its screen type picks the user panel or the spinboard list.
/// </summary>
public class UIUserInformationView : UIBase
{
    public enum ScreenType
    {
        userInformation,
        spinboardList,
    }

    [SerializeField] private GameObject m_objectUserInformation;
    [SerializeField] private GameObject m_objectSpinboardList;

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

    public override void Display(int type = 0)
    {
        base.Display(type);
        m_objectUserInformation.SetActive(type == (int)ScreenType.userInformation);
        m_objectSpinboardList.SetActive(type == (int)ScreenType.spinboardList);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kUserInformation;
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
