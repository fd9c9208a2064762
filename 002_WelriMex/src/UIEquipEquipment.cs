/*
 * Display rebuilds the list of unequipped bag equipment each time it runs, and the scroll rect
 * pulls rows from that list by index through updateCell. SetTargetMonsterCard must be called
 * before a piece is picked, because onSelectEquipment sends the stored card together with the
 * equipment found by the cell's id. The server reply decides the outcome: success closes the
 * screen, and failure shows the error in an alert and leaves the screen open.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// The gear picker of a monster card: the bag's equipment that no card wears; a piece is fitted to the card
/// through the server and the screen closes back to the card.
/// </summary>
public class UIEquipEquipment : UIBase
{
    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    private ClientMonsterCard m_targetMonsterCard;
    private List<EquipmentItem> m_equipments;

    public override void Initialize()
    {
        m_isInitialized = true;
        m_scrollRect.SetUpdateCellEvent(updateCell);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();
    }

    public override void Display(int type = 0)
    {
        base.Display(type);
        // The list is filtered on every Display, so pieces fitted since the last opening drop out
        // and gear another card wears is never offered.
        m_equipments = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryEquipments.FindAll(equipment => !equipment.Equipped);
        m_scrollRect.totalCount = m_equipments.Count;
        m_scrollRect.RefillCells();
    }

    public override void Close()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kEquipEquipment;
    }

    public void SetTargetMonsterCard(ClientMonsterCard monsterCard)
    {
        m_targetMonsterCard = monsterCard;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private void updateCell(GameObject cellObject, int index)
    {
        cellObject.GetComponent<UIItemSlot>().SetEquipment(m_equipments[index], onSelectEquipment);
    }

    private void onSelectEquipment(int equipmentId)
    {
        // The equipment is looked up again by id in the bag rather than taken from m_equipments.
        TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.ReqeustEquipEquipment(m_targetMonsterCard, TMonoSingleton<UserManager>.Instance.ItemBag.FindEquipment(equipmentId), delegate(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                Close();
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("Equip equipment failed...\n({0})", error), false);
            }
        });
    }
}
