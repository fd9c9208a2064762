/*
 * Switches between the main view and a card detail view according to the screen type passed to
 * Display. The detail slot is filled beforehand through SetDetailInformationView and shown without
 * a selection handler.
 */
using UnityEngine;

/// <summary>
/// The monster card screen; screen type 21 shows the detail of the card handed to
/// SetDetailInformationView.
/// </summary>
public class UIMonsterCard : UIBase
{
    private const int detailInformationScreenType = 21;

    [SerializeField] private GameObject m_objectMainView;
    [SerializeField] private GameObject m_objectDetailInformationView;
    [SerializeField] private UIMonsterCardSlot m_detailSlot;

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
        // Exactly one of the two views is active: type 21 shows the detail view, and any other
        // type, including the default 0, shows the main view.
        m_objectDetailInformationView.SetActive(type == detailInformationScreenType);
        m_objectMainView.SetActive(type != detailInformationScreenType);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kMonsterCard;
    }

    public void SetDetailInformationView(ClientMonsterCard monsterCard)
    {
        m_detailSlot.SetMonsterCard(monsterCard);
        // Index 0 with a null handler leaves the detail slot without a tap action.
        m_detailSlot.SetSelectSlotEvent(0, null);
    }

    public void OnClickCloseButton()
    {
        Close();
    }
}
