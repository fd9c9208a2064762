/*
 * Lets the player pick up to five owned monster cards, shows their combined sell price and sells
 * them through the user manager. Open fills the list from the user's card bag. The loop scroll
 * rect then calls UpdateCell for each visible cell, which binds a card, grays out cards that
 * IsDisableMaterialCard rejects and draws a border on the selected ones. Tapping an enabled slot
 * toggles it in m_selectedMonsterCards, and then the cells, the count text and the price are
 * redrawn. The okay button opens a confirmation popup, and a successful sale reloads this list and
 * the deck view's inventory.
 */
using WelriMex.Logic;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  몬스터 카드 판매 View
/// </summary>
public class UIMonsterCardSellView : UIBase
{
    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    /// <summary>
    /// 재료몬스터카드 최대 n개 *임시 변수*
    /// </summary>
    private int m_maxCanSelectedCount = 5;
    /// <summary>
    /// Cards picked for sale. The list is created on the first SetMonsterCardList and cleared on
    /// each later call, so reopening the view always starts with nothing selected.
    /// </summary>
    private List<ClientMonsterCard> m_selectedMonsterCards = null;

    /// <summary>
    /// Both lists are reassigned from the card bag on every SetMonsterCardList. UpdateCell indexes
    /// m_monsterCardList by cell index and passes the deck list to IsDisableMaterialCard with each
    /// card.
    /// </summary>
    private List<ClientMonsterCard> m_monsterCardList = null;
    private List<ClientMonsterCard> m_currentDeckMonsterCardList = null; //현재 카드리스트에 등록된 덱

    [SerializeField]
    private Text m_textPrice;
    [SerializeField]
    private Text m_textCount;
    [SerializeField]
    private Text m_textCountShadow;

    /// <summary>
    /// 초기화 메서드
    /// </summary>
    public override void Initialize()
    {
        m_isInitialized = true;

        // UpdateCell must be registered before any refill, because the scroll rect fills its cells
        // through this callback. Open calls checkInitialize before it refills the list.
        m_scrollRect.SetUpdateCellEvent(UpdateCell);
    }

    public override void Dispose()
    {
    }

    public override void Open()
    {
        checkInitialize();

        //초기화
        SetMonsterCardList();
    }

    /// <summary>
    /// 닫기 버튼 메소드
    /// </summary>
    public override void Close()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        // 게임 오브젝트 비활성화
        gameObject.SetActive(false);

        // 닫힘 이벤트 호출
        SendClosedEvent();
    }

    /// <summary>
    /// UI 타입을 반환하는 메서드
    /// </summary>
    public override UIType GetUIType()
    {
        return UIType.kSellMonsterCard;
    }

    void refillScrollView()
    {
        m_scrollRect.RefillCells(m_scrollRect.itemTypeStart);
    }

    void refreshScrollView()
    {
        m_scrollRect.RefreshCells();
    }

    //External 몬스터 카드 리스트 셋팅
    public void SetMonsterCardList(bool checkRefillRquired = true)
    {   
        if( m_selectedMonsterCards == null )
            m_selectedMonsterCards = new List<ClientMonsterCard>();
        else
            m_selectedMonsterCards.Clear();

        m_monsterCardList = UserManager.Instance.UserMonsterCardBag.MonsterCards;
        m_currentDeckMonsterCardList = UserManager.Instance.UserMonsterCardBag.GetMonsterCardsInAllDecks();
        
        // The cell count is the larger of the slot capacity and the number of owned cards. For
        // example, 30 slots and 12 cards give 30 cells, and UpdateCell hides cells 12 to 29.
        m_scrollRect.totalCount = Mathf.Max(UserManager.Instance.UserProperty.monsterCardSlot, m_monsterCardList.Count);

        // True rebuilds the cells from itemTypeStart. False calls RefreshCells on the cells
        // already in place.
        if (checkRefillRquired)
            refillScrollView();
        else
            refreshScrollView();

        // Writes the cleared selection as "0/5" with the current maximum.
        setSelectedMonsterCardCount(m_selectedMonsterCards.Count, m_maxCanSelectedCount);

        updatePrice();
    }

    /// <summary>
    /// 재료 몬스터 카드 슬롯 선택 후 실행
    /// </summary>
    private void onSelectMaterialMonsterCardSlot(int index, ClientMonsterCard monsterCard)
    {
        // A second tap on a selected card removes it. Otherwise the card is added, as long as
        // fewer than five are already held.
        if (m_selectedMonsterCards.Contains(monsterCard))
        {
            m_selectedMonsterCards.Remove(monsterCard);
        }
        else
        {
            // At the limit the method returns before the refresh below, so the cells, the count
            // and the price stay unchanged.
            if (m_selectedMonsterCards.Count >= 5)
            {
                UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_cannotselectionmore"));
                return;
            }
            m_selectedMonsterCards.Add(monsterCard);
        }

        // Refreshing makes UpdateCell run again, which redraws each slot's border from the new
        // selection.
        refreshScrollView();
        setSelectedMonsterCardCount(m_selectedMonsterCards.Count, m_maxCanSelectedCount);

        updatePrice();
    }

    void UpdateCell(GameObject cellObject, int index)
    {
        UIMonsterCardSlot uiMonsterCardSlotComponent = cellObject.GetComponent<UIMonsterCardSlot>();

        // Cells past the last owned card are the empty capacity slots counted in totalCount.
        if (index < m_monsterCardList.Count)
        {
            uiMonsterCardSlotComponent.name = string.Format("UIMonsterCardSelectMaterialCardView{0}", index);

            uiMonsterCardSlotComponent.SetMonsterCard(m_monsterCardList[index]);

            string description;
            Color color;
            // A disabled card gets no tap handler, so it can never enter the selection. It is
            // grayed and shows the description and colour that IsDisableMaterialCard returns.
            if (CommonDCUILogic.IsDisableMaterialCard(m_currentDeckMonsterCardList, m_monsterCardList[index], out description, out color))
            {
                uiMonsterCardSlotComponent.SetSelectSlotEvent(index, null);
                uiMonsterCardSlotComponent.DisplayDescriptionObject();
                uiMonsterCardSlotComponent.SetGrayScale();
                uiMonsterCardSlotComponent.SetDescription(description, color);
            }
            else
            {
                uiMonsterCardSlotComponent.SetSelectSlotEvent(index, onSelectMaterialMonsterCardSlot);
                
                uiMonsterCardSlotComponent.DisplayDescriptionObject(false);
                uiMonsterCardSlotComponent.SetGrayScale(false);
            }

            cellObject.gameObject.SetActive(true);

            // The border is drawn from the card the slot reports after SetMonsterCard, so the
            // border matches that card's membership in m_selectedMonsterCards.
            uiMonsterCardSlotComponent.DisplayEnableBorder(m_selectedMonsterCards.Contains(uiMonsterCardSlotComponent.GetCurrentMonsterCard()));
        }
        else
        {
            uiMonsterCardSlotComponent.SetMonsterCard(null);
            uiMonsterCardSlotComponent.SetSelectSlotEvent(index, null);
            
            uiMonsterCardSlotComponent.DisplayDescriptionObject(false);

            //빈슬랏 숨김
            cellObject.gameObject.SetActive(false);
        }
    }

    private void setSelectedMonsterCardCount(int current, int max)
    {
        // Writes the same text to the label and its shadow, for example "2/5".
        var str = string.Format("{0}/{1}", current, max);
        m_textCount.text = str;
        m_textCountShadow.text = str;
    }

    //몬스터 카드 판매
    [SerializeField]
    public void OnClickSellMonsterCardOkayButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        
        // With nothing selected, only a message is shown and no popup opens.
        if (m_selectedMonsterCards.Count <= 0)
        {
            UIDescriptionText.Instance.AddMessage(LogicDataManager.Instance.StringBagStorage.GetString("message_sellmonstercardlistdescription"));
            return;
        }

        int Price = 0;
        for (int i = 0; i < m_selectedMonsterCards.Count; ++i)
        {
            Price += m_selectedMonsterCards[i].GradeData.sell_price;
        }

        {
            PopupViewDelegate popupDelegate = new PopupViewDelegate();
            // Only button index 1 triggers the sale. Any other index closes nothing here and sells
            // nothing.
            popupDelegate.ButtonClicked += (index) =>
            {
                switch (index)
                {
                    case 1: //Sell Button
                        UserManager.Instance.SellMonsterCard(m_selectedMonsterCards, (error)=> {
                            // On success the error is null or empty. SetMonsterCardList then
                            // clears the selection and refills the cells from the updated bag.
                            if(string.IsNullOrEmpty(error))
                            {
                                //Refresh Current Inventory 
                                SetMonsterCardList();

                                // The deck view keeps its own inventory list, so it is reset as
                                // well to drop the sold cards.
                                UIMonsterCardDeck monsterCardDeck = UIManager.Instance.GetUI(UIType.kMonsterCardDeck) as UIMonsterCardDeck;
                                monsterCardDeck.ResetInventoryList();
                            }
                            else
                            {
                                UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("Sell monstercard failed...\n(타입: {0})", error), false);
                            }
                        });
                        break;
                }
            };

            UIManager.Instance.PopupController.DisplaySellMonsterCardListPopup(m_selectedMonsterCards, popupDelegate);
        }
    }

    /// <summary>
    /// 판매될 몬스터 금액 체크
    /// </summary>
    private void updatePrice()
    {
        int Price = 0;
        for (int i = 0; i < m_selectedMonsterCards.Count; ++i)
        {
            Price += m_selectedMonsterCards[i].GradeData.sell_price;
        }
        // Sums each selected card's grade sell price and formats it with digit grouping. For
        // example, 1500 + 2500 shows as "4,000" under an en-US culture.
        this.m_textPrice.text = Price.ToString("n0");
    }
}
