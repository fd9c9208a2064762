/*
 * Builds a grade-up screen for one target monster card: it lists the other cards the user could
 * use as material, lets the user pick one, confirms the grade-up and shows the result. The caller
 * is expected to pass the target through SetTargetMonsterCard before Display(true), because that
 * fills the title and grade icon and the material filter reads the stored card. Slot objects come
 * from a pool that grows on demand, and slots not needed are parked under a store transform
 * instead of being destroyed. A ScreenType field records which of the three screens is active, and
 * Close, OnBackPressed and ChangeScreen all branch on it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PelbeLor.Library;

public class UIMonsterCardSelectMaterialCardViewForGradeup : UIBase
{
    /// <summary>
    /// Each screen is cast to int in ChangeScreen, and every value is zero or more.
    /// </summary>
    public enum ScreenType
    {
        Main,

        MonsterCardGradeup,
        MonsterCardGradeupResult,
    }

    /// <summary>
    /// Pool of every slot ever created; it only grows, and the slots it hands out are always a
    /// prefix of it.
    /// </summary>
    private List<UIMonsterCardSlot> m_monsterCardSlotList = new List<UIMonsterCardSlot>();

    public Action Closed;

    [SerializeField]
    Text m_textTitle = null;

    [SerializeField]
    Text m_textTitleShadow = null;

    [SerializeField]
    GameObject m_imageBackGround;

    //////////////////////////////////////////////////////////////////////////
    //¸ó½ºÅÍ Ä«µå »ó¼¼¾ÆÀÌÄÜ
    private UIMonsterCardDetailInformationView m_monsterDetailView;

    //////////////////////////////////////////////////////////////////////////
    //¸ó½ºÅÍ Ä«µå ±Ûµå ¾ÆÀÌÄÜ
    [SerializeField]
    private Image m_imageGradeIcon = null;

    /// <summary>
    /// Indexed by grade minus one, so it needs one sprite for each grade a target card can have.
    /// </summary>
    [SerializeField]
    private List<Sprite> m_spriteListGradeIcon = null;

    //////////////////////////////////////////////////////////////////////////
    //¸ó½ºÅÍ Ä«µå ¸®½ºÆ®
    private ClientMonsterCard m_targetMonsterCard;

    [SerializeField]
    private ScrollRect m_scrollRect = null;

    /// <summary>
    /// The slots handed out by the last getMonsterCardSlotList call; the next call reads its count
    /// to know which extra slots were visible and must be parked.
    /// </summary>
    private List<UIMonsterCardSlot> m_monsterCardSlots = null;

    [SerializeField]
    private GameObject m_monsterCardSlotPrefab = null;

    [SerializeField]
    private Transform m_monsterCardSlotStore = null;

    //////////////////////////////////////////////////////////////////////////
    private ScreenType m_currentScreenType;

    //////////////////////////////////////////////////////////////////////////
    //1. Ä«µåÇÕ¼º
    [SerializeField]
    private UIMonsterCardGradeupView m_monsterCardGradeupView = null;

    //2. Ä«µåÇÕ¼º °á°ú
    [SerializeField]
    private UIMonsterCardGradeupResult m_monsterCardGradupResult = null;

    //////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////
    public override void Initialize()
    {
        m_isInitialized = true;
        // The detail view is looked up once here; selecting a material and a successful grade-up
        // both call into it.
        m_monsterDetailView = UIManager.Instance.GetUI(UIType.kMonsterCardDetail) as UIMonsterCardDetailInformationView;
    }

    public override void Open()
    {
        checkInitialize();

        m_imageBackGround.SetActive(true);
        // Open always starts on the material list, whichever screen was active when the view was
        // last left.
        m_currentScreenType = ScreenType.Main;
    }

    public override void Close()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        // On the confirmation screen, Close steps back to the material list; on Main or Result it
        // hides the whole view and raises the close event.
        if (m_currentScreenType == ScreenType.MonsterCardGradeup)
        {
            ChangeScreen(ScreenType.Main);
        }
        else
        {
            gameObject.SetActive(false);
            SendClosedEvent();
        }
    }

    public override void Dispose()
    {
        
    }

    public override UIType GetUIType()
    {
        return UIType.kMonsterCardGradeUp;
    }

    public override bool OnBackPressed()
    {
        if (m_currentScreenType == ScreenType.MonsterCardGradeupResult)
        {
            // Back is consumed but does nothing until the result animation has finished; after
            // that it acts like the result Okay button.
            if (!m_monsterCardGradupResult.GetAnimationEnd())
                return true;

            m_monsterCardGradeupView.Display(false);
            m_imageBackGround.SetActive(false);
            m_monsterCardGradupResult.OnClickResultViewOkayButton();

            return true;
        }

        return base.OnBackPressed();
    }


    public void OnClickMonserCardGradeUpResultOkayButton()
    {
        // Result °¡ ²ý³ª±â Àü¿¡ OkayÇÕ´Ï´Ù.
        if (!m_monsterCardGradupResult.GetAnimationEnd())
            return;

        m_monsterCardGradeupView.Display(false);
        m_imageBackGround.SetActive(false);
        m_monsterCardGradupResult.OnClickResultViewOkayButton();

    }

    void setTitle(string title)
    {
        m_textTitle.text = title;
        m_textTitleShadow.text = title;
    }



    public override void Display(int type = 0)
    {
        base.Display(type);
    }

    public void Display(bool display)
    {
        gameObject.SetActive(display);

        if (display)
            SetMaterialCardList();
    }

    public void SetTargetMonsterCard(ClientMonsterCard monsterCard)
    {
        m_targetMonsterCard = monsterCard;
        updateTitle();
        updateGradeImage();
    }


    void updateTitle()
    {
        // The rich-text tag colors only the level part; for example, a level 12 card gives "Lv.12"
        // in that color, followed by the localized name.
        string titleMessage = string.Format("<color=#FFC502FF>Lv.{0}</color> {1}"
                                            , m_targetMonsterCard.Level
                                            , LogicDataManager.Instance.StringBagStorage.GetString(m_targetMonsterCard.Data.name));
        setTitle(titleMessage);
    }

    void updateGradeImage()
    {
        // Grade 1 maps to sprite index 0 and grade 3 to index 2.
        m_imageGradeIcon.EnableSprite(m_spriteListGradeIcon[m_targetMonsterCard.Grade - 1]);
    }

    /// <summary>
    /// Returns the first requireCount pooled slots, reset to normal color with no description. It
    /// creates only as many new slots as the pool lacks.
    /// </summary>
    List<UIMonsterCardSlot> getMonsterCardSlotList(int requireCount)
    {
        int missingCount = requireCount - m_monsterCardSlotList.Count;
        // When the pool is already large enough, missingCount is zero or negative and this loop
        // does not run.
        for (int i = 0; i < missingCount; ++i)
        {
            m_monsterCardSlotList.Add(InstantiationHelper.Instantiate<UIMonsterCardSlot>(m_monsterCardSlotPrefab, m_monsterCardSlotStore, false));
        }

        List<UIMonsterCardSlot> monsterCardSlotList = new List<UIMonsterCardSlot>(requireCount);
        for (int i = 0; i < m_monsterCardSlotList.Count; ++i)
        {
            if (i < requireCount)
            {
                monsterCardSlotList.Add(m_monsterCardSlotList[i]);
                m_monsterCardSlotList[i].SetGrayScale(false);
                m_monsterCardSlotList[i].DisplayDescriptionObject(false);
            }
            else if (i < m_monsterCardSlots.Count)
            {
                // Pool slots past requireCount that were handed out last time are moved back to
                // the store. Later slots were never handed out, so they already sit there. For
                // example, with 5 slots shown last time and 2 needed now, slots 2 to 4 are parked.
                m_monsterCardSlots[i].gameObject.SetParent(m_monsterCardSlotStore, false);
            }
        }

        return monsterCardSlotList;
    }

    public void SetMaterialCardList()
    {
        List<ClientMonsterCard> monsterCardsInAllDecks = UserManager.Instance.UserMonsterCardBag.GetMonsterCardsInAllDecks();

        ulong profileMonsterCardId = UserManager.Instance.ProfileMonsterCardId;
        // A card qualifies only if it is a different card with the same DataId, the same grade as
        // the target, and at max level.
        List<ClientMonsterCard> monsterCardList = UserManager.Instance.UserMonsterCardBag.MonsterCards
            .FindAll((ClientMonsterCard card) => { return !ClientMonsterCard.IsEqual(m_targetMonsterCard, card) && m_targetMonsterCard.DataId.Equals(card.DataId) && card.Grade == m_targetMonsterCard.Grade && card.IsMaxLevel(); });
        monsterCardList.Sort(ClientMonsterCard.SortByGrade);

        // The slot count equals the candidate count, so slot i always shows monsterCardList[i].
        m_monsterCardSlots = getMonsterCardSlotList(monsterCardList.Count);
        for (int i = 0; i < m_monsterCardSlots.Count; ++i)
        {
            m_monsterCardSlots[i].name = string.Format("UIMonsterCardSelectMaterialCardViewForGradeup{0}", i);
            m_monsterCardSlots[i].SetMonsterCard(monsterCardList[i]);

            string description;
            Color descriptionColor;
            // Cards the shared rule marks as unusable stay visible but grayed out, show the reason
            // text, and get no select callback, so tapping them does nothing.
            if (CommonDCUILogic.IsDisableMaterialCard(monsterCardsInAllDecks, monsterCardList[i], out description, out descriptionColor))
            {
                m_monsterCardSlots[i].SetSelectSlotEvent(i, null);
                m_monsterCardSlots[i].SetGrayScale(true);
                m_monsterCardSlots[i].DisplayDescriptionObject(true);
                m_monsterCardSlots[i].SetDescription(description, descriptionColor);
            }
            else
            {
                m_monsterCardSlots[i].SetSelectSlotEvent(i, onSelectMaterialMonsterCardSlot);
                m_monsterCardSlots[i].DisplayDescriptionObject(false);
                m_monsterCardSlots[i].SetGrayScale(false);
            }

            // ÀÌ¹Ì SetParent µÇ¾îÀÖÀ¸¸é SetParent ÇÏÁö¸¸´Ï ÇÑ¹ø Ã¼Å©
            if (m_monsterCardSlots[i].transform.parent.gameObject != m_scrollRect.content.gameObject)
                m_monsterCardSlots[i].gameObject.SetParent(m_scrollRect.content, false);

            // Borders are cleared on every slot; picking a material switches screens instead of
            // marking a slot.
            m_monsterCardSlots[i].DisplayEnableBorder(false);
        }
    }

    void onSelectMaterialMonsterCardSlot(int index, ClientMonsterCard monsterCard)
    {
        selectedMaterialMonsterCard(monsterCard);

  

    }

    // ½ÇÁ¦ ÇÕ¼ºÇÒ ºÎºÐ
    //////////////////////////////////////////////////////////////////////////
    public void ChangeScreen(ScreenType type)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_pagePop), null);

        m_currentScreenType = type;

        // Every ScreenType value is non-negative, so this shows this view and refills the material
        // list on every screen change.
        Display((int)type >= 0);
        m_monsterCardGradeupView.Display(type == ScreenType.MonsterCardGradeup);
        m_monsterCardGradupResult.Display(m_currentScreenType == ScreenType.MonsterCardGradeupResult);
    }

    private void selectedMaterialMonsterCard(ClientMonsterCard monsterCard)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        // The grade-up target comes from the detail view's current card, not from
        // m_targetMonsterCard.
        ClientMonsterCard targetMonsterCard = m_monsterDetailView.GetCurrentMonsterCard();
        m_monsterCardGradeupView.SetTargetMonsterCard(targetMonsterCard);
        m_monsterCardGradeupView.SetMaterialMonsterCard(monsterCard);
        ChangeScreen(ScreenType.MonsterCardGradeup);
    }



    /// <summary>
    /// When Click MonsterCard GradupView GradupButton
    /// </summary>
    public void OnClickGradeupMonsterCardViewGradeupButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        ClientMonsterCard currentMonsterCard = m_monsterCardGradeupView.GetTargetMonsterCard();
        ClientMonsterCard materialMonsterCard = m_monsterCardGradeupView.GetMaterialMonsterCard();

        // The cost is the target card's grade_up_gold. If the user lacks it, a popup appears and
        // no request is sent.
        bool enoughGold = UserManager.Instance.IsEnoughGold(currentMonsterCard.GradeData.grade_up_gold);
        if (!enoughGold)
        {
            PopupViewDelegate popupViewDelegate = new PopupViewDelegate();

            popupViewDelegate.ButtonClicked += (int index) =>
            {
                // Only button index 1 opens the currency shop, on tab 3; any other button just
                // closes the popup.
                if (index == 1)
                {
                    UIShopCurrency ui = UIManager.Instance.Open(UIType.kCurrency, 0) as UIShopCurrency;
                    // ·çºñ Å¬¸é GemTab
                    ui.OnTab(3);
                }
            };

            UIManager.Instance.PopupController.DisplayAlertPopup(LogicDataManager.Instance.StringBagStorage.GetString("message_notenoughgold")
                                                                    , true, popupViewDelegate);
        }
        else
        {
            UserManager.Instance.GradeupMonsterCard(currentMonsterCard, materialMonsterCard, (string error) =>
            {
                // A null or empty error means success. The detail view then gets the card for its
                // animation, the result screen is shown, and only after that is it filled with the
                // card.
                if (string.IsNullOrEmpty(error))
                {
                    m_monsterDetailView.SetMonsterCardForGradeupAnimation(currentMonsterCard);
                    SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.fx_success), null);
                    ChangeScreen(ScreenType.MonsterCardGradeupResult);
                    m_monsterCardGradupResult.SetResultView(currentMonsterCard);
                }
                else
                {
                    UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("몬스터카드 승급 실패...\n(타입: {0})", error));
                }
            });
        }
    }
}
