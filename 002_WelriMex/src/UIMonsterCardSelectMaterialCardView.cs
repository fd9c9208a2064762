using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// Level-up screen of a card: lists the cards that can be fed to it (up to five are picked), then hosts
/// the level-up preview (UIMonsterCardGrowupView) and its result (UIMonsterCardGrowUpResult).
/// </summary>
public class UIMonsterCardSelectMaterialCardView : UIBase
{
    public enum ScreenType
    {
        Main,
        MonsterCardGrowup,
        MonsterCardGrowupResult,
    }

    private const int m_kMaxSelectedCount = 5;

    [SerializeField]
    private LoopVerticalScrollRect m_scrollRect;

    [SerializeField]
    private Text m_textCount;

    [SerializeField]
    private Text m_textCountShadow;

    [SerializeField]
    private UIMonsterCardGrowupView m_monsterCardGrowupView;

    [SerializeField]
    private UIMonsterCardGrowUpResult m_monsterCardGrowUpResult;

    private ClientMonsterCard m_targetMonsterCard;
    private List<ClientMonsterCard> m_monsterCardList = new List<ClientMonsterCard>();
    private List<ClientMonsterCard> m_selectedMonsterCards = new List<ClientMonsterCard>();
    private List<ClientMonsterCard> m_monsterCardsInAllDecks;
    private List<ItemInfo> m_expItems;
    private ScreenType m_currentScreenType;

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
        ChangeScreen(ScreenType.Main);
    }

    /// <summary>
    /// Close from the preview steps back to the list; from the list or the result it closes the screen.
    /// </summary>
    public override void Close()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_currentScreenType == ScreenType.MonsterCardGrowup)
        {
            ChangeScreen(ScreenType.Main);
            return;
        }
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kMonsterCardGrowUp;
    }

    public void SetTargetMonsterCard(ClientMonsterCard monsterCard)
    {
        m_targetMonsterCard = monsterCard;
    }

    public void OnClickCloseButton()
    {
        Close();
    }

    public void ChangeScreen(ScreenType type)
    {
        m_currentScreenType = type;
        if (type == ScreenType.Main)
        {
            setMaterialCardList();
        }
        m_monsterCardGrowupView.Display(type == ScreenType.MonsterCardGrowup);
        m_monsterCardGrowUpResult.Display(type == ScreenType.MonsterCardGrowupResult);
    }

    /// <summary>
    /// Every other card of the bag; cards in a deck, locked, exploring or the profile card are greyed with the
    /// reason and can't be picked.
    /// </summary>
    private void setMaterialCardList()
    {
        m_selectedMonsterCards.Clear();
        m_monsterCardsInAllDecks = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetMonsterCardsInAllDecks();
        m_monsterCardList = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.FindAll(card => !ClientMonsterCard.IsEqual(card, m_targetMonsterCard));
        m_scrollRect.totalCount = m_monsterCardList.Count;
        m_scrollRect.RefillCells();
        updateSelectedCount();
    }

    private void updateCell(GameObject cellObject, int index)
    {
        UIMonsterCardSlot slot = cellObject.GetComponent<UIMonsterCardSlot>();
        slot.SetMonsterCard(m_monsterCardList[index]);
        string description;
        Color color;
        bool disable = CommonDCUILogic.IsDisableMaterialCard(m_monsterCardsInAllDecks, m_monsterCardList[index], out description, out color);
        slot.SetSelectSlotEvent(index, disable ? null : (SelectSlotEvent)onSelectMaterialMonsterCardSlot);
        slot.SetGrayScale(disable);
        slot.DisplayDescriptionObject(disable);
        slot.SetDescription(description, color);
        slot.DisplayEnableBorder(m_selectedMonsterCards.Contains(m_monsterCardList[index]));
    }

    private void onSelectMaterialMonsterCardSlot(int index, ClientMonsterCard monsterCard)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));
        if (m_selectedMonsterCards.Contains(monsterCard))
        {
            m_selectedMonsterCards.Remove(monsterCard);
        }
        else if (m_selectedMonsterCards.Count >= m_kMaxSelectedCount)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_cannotselectionmore"));
            return;
        }
        else
        {
            m_selectedMonsterCards.Add(monsterCard);
        }
        m_scrollRect.RefreshCells();
        updateSelectedCount();
    }

    private void updateSelectedCount()
    {
        string text = string.Format("{0}/{1}", m_selectedMonsterCards.Count, m_kMaxSelectedCount);
        m_textCount.text = text;
        m_textCountShadow.text = text;
    }

    /// <summary>
    /// The picked cards go to the preview, with the levels their exp would add.
    /// </summary>
    public void OnClickSelectMaterialOkayButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        if (m_selectedMonsterCards.Count == 0)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_selectmaterialmonstercard"));
            return;
        }
        m_expItems = getExpItems();
        m_monsterCardGrowupView.SetTargetMonsterCard(m_targetMonsterCard, getAddLevel());
        m_monsterCardGrowupView.SetMaterialMonsterCards(new List<ClientMonsterCard>(m_selectedMonsterCards));
        m_monsterCardGrowupView.SetExpItems(m_expItems.ConvertAll(item => (int)item.count).ToArray());
        m_monsterCardGrowupView.UpdateBackgroundRectTransform();
        ChangeScreen(ScreenType.MonsterCardGrowup);
    }

    /// <summary>
    /// The card-exp items of the item data (card_exp), one for each exp item slot of the preview, with the owned
    /// counts: all that are owned are fed.
    /// </summary>
    private List<ItemInfo> getExpItems()
    {
        List<ItemInfo> expItems = new List<ItemInfo>();
        foreach (KeyValuePair<int, ItemData> itemData in TMonoSingleton<LogicDataManager>.Instance.ItemDataStorage.ItemDataDict)
        {
            if (itemData.Value.card_exp)
            {
                ItemInfo owned = TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Find(item => item.dataId == itemData.Key);
                expItems.Add(new ItemInfo((uint)itemData.Key, owned != null ? owned.count : 0));
            }
        }
        return expItems;
    }

    /// <summary>
    /// Levels the materials' and exp items' exp (with the VIP grade's exp bonus) adds: whole levels gained plus the share of the
    /// next level reached (e.g. 2.4); at the grade's max level the share is 0.
    /// </summary>
    private float getAddLevel()
    {
        int feedExp = 0;
        foreach (ClientMonsterCard material in m_selectedMonsterCards)
        {
            feedExp += material.GradeData.feed_exp + material.Level * material.GradeData.feed_exp_inc;
        }
        foreach (ItemInfo item in m_expItems)
        {
            feedExp += (int)(TMonoSingleton<LogicDataManager>.Instance.EffectDataStorage.EffectDataDict[UserItemBag.GetItemData((int)item.dataId).effect_ID].value * item.count);
        }
        ClientMonsterCard result = m_targetMonsterCard.CopyTo();
        result.IncreaseExp(TMonoSingleton<UserManager>.Instance.VipBag.AttachMonsterCardExpBonus(feedExp));
        float addLevel = result.Level - m_targetMonsterCard.Level;
        if (!result.IsMaxLevel())
        {
            addLevel += (float)result.Exp / result.RequireExpForNextLevel;
        }
        return addLevel;
    }

    public void OnClickGrowupMonsterCardViewGrowupButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        List<ClientMonsterCard> materials = m_monsterCardGrowupView.GetMaterialMonsterCards();
        int price = 0;
        foreach (ClientMonsterCard material in materials)
        {
            price += material.GradeData.feed_gold;
        }
        if (!TMonoSingleton<UserManager>.Instance.IsEnoughGold(price))
        {
            PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
            // Button 1 opens the currency shop on its gold tab, as the grade-up screen does.
            popupViewDelegate.ButtonClicked += delegate(int index)
            {
                if (index == 1)
                {
                    UIShopCurrency shopCurrency = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
                    shopCurrency.OnTab(3);
                }
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughgold"), true, popupViewDelegate);
            return;
        }
        // The result starts from the card as it is now; it runs up to the new level once the card has grown.
        m_monsterCardGrowUpResult.SetData(m_targetMonsterCard, getAddLevel());
        TMonoSingleton<UserManager>.Instance.GrowUpMonsterCard(m_targetMonsterCard, materials, m_expItems.FindAll(item => item.count > 0), delegate(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.fx_success));
                ChangeScreen(ScreenType.MonsterCardGrowupResult);
            }
            else
            {
                TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("Monster card level up failed...\n({0})", error), false);
            }
        });
    }

    public void OnClickMonsterCardGrowUpResultOkayButton()
    {
        Close();
    }
}
