/*
 * Lists every card of the monster card table in a recycling scroll list. The card ids are read
 * once in Initialize. Each drawn cell gets a card built at its base grade, greyed out when it is
 * not collected. Tapping a card fills the detail view; Display hides that view again, and
 * OnBackPressed closes it before the book.
 */
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// The card book: every monster card of the table at its base grade, the collected ones in colour; a card
/// opens its book page (UIMonsterCardBookDetailView) over the list.
/// </summary>
public class UIMonsterCardBook : UIBase
{
    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    [SerializeField]
    private UIMonsterCardBookDetailView m_detailView;

    private List<int> m_monsterCardDataIds;

    public override void Initialize()
    {
        m_isInitialized = true;
        // The ids are copied only once, so the list's size and order follow the table as it stood
        // at Initialize.
        m_monsterCardDataIds = new List<int>(TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage.MonsterCardDataDict.Keys);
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
        m_detailView.Display(false);
        // Display always opens on the list, then redraws every row; the row count is the number of
        // table ids.
        m_scrollRect.totalCount = m_monsterCardDataIds.Count;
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
        return UIType.kMonsterCardBook;
    }

    /// <summary>
    /// Back closes an open book page first, then the book.
    /// </summary>
    public override bool OnBackPressed()
    {
        // Back closes the page only while the book is active and the page is shown; otherwise the
        // base handling decides.
        if (IsActive() && m_detailView.gameObject.activeSelf)
        {
            m_detailView.Display(false);
            return true;
        }
        return base.OnBackPressed();
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    private void updateCell(GameObject cellObject, int index)
    {
        // Each cell gets a fresh card info carrying only the data id and base grade, so every card
        // shows at its starting grade rather than at a grade the player owns.
        MonsterCardInfo info = new MonsterCardInfo();
        info.dataId = (uint)m_monsterCardDataIds[index];
        info.grade = TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage.MonsterCardDataDict[m_monsterCardDataIds[index]].base_grade;
        ClientMonsterCard monsterCard = new ClientMonsterCard(0, info);
        UIMonsterCardSlot slot = cellObject.GetComponent<UIMonsterCardSlot>();
        slot.SetMonsterCard(monsterCard);
        // Collected as the bag records it, by the card's data id.
        slot.SetGrayScale(!TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCollection(info.dataId));
        slot.DisplayDescriptionObject(false);
        slot.DisplayEnableBorder(false);
        // The cell index is handed to the slot as its index, but the handler uses only the card.
        slot.SetSelectSlotEvent(index, onSelectMonsterCardSlot);
    }

    private void onSelectMonsterCardSlot(int index, ClientMonsterCard monsterCard)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));
        m_detailView.SetMonsterCard(monsterCard.Data, monsterCard.Grade);
        m_detailView.Display(true);
    }
}
