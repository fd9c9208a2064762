/*
 * Shows the user's profile monster card next to a sorted list of all other owned cards, and shows
 * the details of whichever inventory card is picked. A caller must supply the slot factory through
 * SetFuncForGetMonsterCardSlotList before the first Display or Refresh, because building the list
 * calls it. Display(true, ...) runs Refresh, which fills the profile panel, clears borders and
 * reapplies the current sort type. Reapplying the sort saves it to PlayerPrefs and rebuilds the
 * inventory list, which then reselects the card that was picked before the rebuild. The selected
 * slot index, the selected card and a flag that mutes the selection sound persist between
 * rebuilds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PelbeLor.Library;

public class UIMonsterCardSelectMyFriendCard : MonoBehaviour
{
    /// <summary>
    /// Values follow the order of the sorting buttons, so a button's index is cast straight to one
    /// of these; Count is not a sort.
    /// </summary>
    public enum SortingType
    {
        Grade,
        Level,
        Symbol,
        Date,
        Attack,
        Defence,
        Health,

        Count
    }


    //////////////////////////////////////////////////////////////////////////
    //°Ý·ÄÈÊ ¾ÆÀÌÅÛ¼½ÇÔ ¸ó½ºÅÍÄ«µå
    [SerializeField]
    private UIMonsterCardSlot m_currentDeckSelectedMonsterCardSlot = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardName = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardNameShadow = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardAttackPower = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardAttackPowerShadow = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardDefencePower = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardDefencePowerShadow = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardHealth = null;

    [SerializeField]
    private Text m_textCurrentDeckSelectedMonsterCardHealthShadow = null;

    [SerializeField]
    private GameObject m_objectNoneBackground = null;

    [SerializeField]
    private GameObject m_objectSelectedBackground = null;

    [SerializeField]
    private ScrollRect m_scrollRect = null;

    /// <summary>
    /// Set by the selection handler. After ResetView it is 0, so
    /// CurrentSelectedInventoryMonsterCard then reads the first slot.
    /// </summary>
    private int m_currentSelectedInventoryMonsterSlotIndex;

    /// <summary>
    /// Kept across rebuilds so the same card can be found and reselected after the list is sorted
    /// again, even if its index changed.
    /// </summary>
    private ClientMonsterCard m_currentSelectedInventoryMonsterCard;

    //////////////////////////////////////////////////////////////////////////

    private Func<int, List<UIMonsterCardSlot>> m_getMonsterCardSlotList;

    private List<UIMonsterCardSlot> m_inventoryMonsterCardSlots = null;

    //////////////////////////////////////////////////////////////////////////

    private bool m_ignoreSelectionSound = false;

    //////////////////////////////////////////////////////////////////////////
    //¾Æ·¡ Ä«µå »ó¼¼ÀÌ¹ÌÁö ¿µ¿ª 
    [SerializeField]
    private UIMonsterCardSlot m_inventorySelectedMonsterCardSlot = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardName = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardNameShadow = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardAttackPower = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardAttackPowerShadow = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardDefencePower = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardDefencePowerShadow = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardHealth = null;

    [SerializeField]
    private Text m_textInventorySelectedMonsterCardHealthShadow = null;

    //////////////////////////////////////////////////////////////////////////
    //Sorting 
    [SerializeField]
    private GameObject m_sortingListObject = null;

    [SerializeField]
    private Text m_textCurrentSortingType = null;

    [SerializeField]
    private Text m_textCurrentSortingTypeShadow = null;

    [SerializeField]
    private UIMonsterCardDeckSortingUI m_sortingUI;

    //////////////////////////////////////////////////////////////////////////
    private SortingType m_currentSortingType = SortingType.Date;

    //////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////

    public void Initialize()
    {
        // Initialize must run before the first Refresh, or the list is sorted by Date instead of
        // the stored type.
        loadCurrentSortingType();
    }

    public void Display(bool display, bool refresh)
    {
        gameObject.SetActive(display);

        if (display)
        {
            // refresh clears the remembered selection first, so the rebuilt list opens with
            // nothing selected; without it the last picked card is reselected.
            if (refresh)
            {
                ResetView();
            }

            this.Refresh();
        }
    }

    public void ResetView()
    {
        m_currentSelectedInventoryMonsterSlotIndex = 0;
        m_currentSelectedInventoryMonsterCard = null;
    }

    public void Refresh()
    {
        //ÇöÀç °ÝÀü Ä«µå Á¤º¸
        this.setCurrentDeckSelectedMonsterCardInformation(UserManager.Instance.UserMonsterCardBag.FindMonsterCard(UserManager.Instance.UserProperty.profileMonsterCardId));

        // Ä«µå enable borderÅ¸ÀÔÀ¸·Î 
        disableAllInventoryMonsterCardSlotEnableBorder();

        //¸ó½ºÅÍÄ«µåÀÎº¥Åä¸®
        this.changeSortingType(this.m_currentSortingType);



    }

    //Ä«µå ±×¸² °ü¸®
    private void setCurrentDeckSelectedMonsterCardInformation(ClientMonsterCard monsterCard)
    {
        // The slot gets a null select callback, so the profile card shows but tapping it does
        // nothing.
        m_currentDeckSelectedMonsterCardSlot.SetMonsterCard(monsterCard);
        m_currentDeckSelectedMonsterCardSlot.SetSelectSlotEvent(0, null);

        // With no profile card, the panel shows an empty name and zero stats.
        if (monsterCard != null)
        {
            string monsterName = string.Format("{0}", LogicDataManager.Instance.StringBagStorage.GetString(monsterCard.Data.name));

            this.setCurrentDeckSelectedMonsterCardName(monsterName);
            // Stats go through an int cast before display.
            this.setCurrentDeckSelectedMonsterCardAttackPower((int)monsterCard.Attack);
            this.setCurrentDeckSelectedMonsterCardDefencePower((int)monsterCard.Defence);
            this.setCurrentDeckSelectedMonsterCardHealth((int)monsterCard.Health);
        }
        else
        {
            setEmptyCurrentDeckSelectedMonsterCard();
        }
    }

    private void setCurrentDeckSelectedMonsterCardName(string name)
    {
        // Every text field has a shadow twin that receives the same string so the two stay
        // aligned.
        m_textCurrentDeckSelectedMonsterCardName.text = name;
        m_textCurrentDeckSelectedMonsterCardNameShadow.text = name;
    }

    private void setCurrentDeckSelectedMonsterCardAttackPower(int attackPower)
    {
        m_textCurrentDeckSelectedMonsterCardAttackPower.text = attackPower.ToString();
        m_textCurrentDeckSelectedMonsterCardAttackPowerShadow.text = attackPower.ToString();
    }

    private void setCurrentDeckSelectedMonsterCardDefencePower(int defencePower)
    {
        m_textCurrentDeckSelectedMonsterCardDefencePower.text = defencePower.ToString();
        m_textCurrentDeckSelectedMonsterCardDefencePowerShadow.text = defencePower.ToString();
    }

    private void setCurrentDeckSelectedMonsterCardHealth(int health)
    {
        m_textCurrentDeckSelectedMonsterCardHealth.text = health.ToString();
        m_textCurrentDeckSelectedMonsterCardHealthShadow.text = health.ToString();
    }



    private void setEmptyCurrentDeckSelectedMonsterCard()
    {
        this.setCurrentDeckSelectedMonsterCardName(string.Empty);
        this.setCurrentDeckSelectedMonsterCardAttackPower(0);
        this.setCurrentDeckSelectedMonsterCardDefencePower(0);
        this.setCurrentDeckSelectedMonsterCardHealth(0);

    }

    public void OnClickCurrentDeckSelectedMonsterCardInformationButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        UIMonsterCard ui = UIManager.Instance.GetUI(UIType.kMonsterCard) as UIMonsterCard;
        // The detail view is given the card before the monster card UI opens, so it opens showing
        // that card.
        ui.SetDetailInformationView(m_currentDeckSelectedMonsterCardSlot.GetCurrentMonsterCard());
        UIManager.Instance.Open(UIType.kMonsterCard, 21);
    }



    private void displayInventoryMonsterCardInformationView(bool display)
    {
        // The two backgrounds are mutually exclusive: the empty one while no inventory card is
        // picked, the detail one after a pick.
        m_objectNoneBackground.SetActive(!display);
        m_objectSelectedBackground.SetActive(display);
    }

    public ClientMonsterCard CurrentSelectedInventoryMonsterCard
    {
        // Reads from the slot at the stored index, not from the remembered card. It throws if the
        // list is empty or was never built.
        get { return m_inventoryMonsterCardSlots[m_currentSelectedInventoryMonsterSlotIndex].GetCurrentMonsterCard(); }
    }

    public void SetFuncForGetMonsterCardSlotList(Func<int, List<UIMonsterCardSlot>> getMonsterCardSlotList)
    {
        m_getMonsterCardSlotList = getMonsterCardSlotList;
    }

    private void setInventoryMonsterCardList()
    {
        ulong currentSelectedMonsterCardId = UserManager.Instance.UserProperty.profileMonsterCardId;

        // The profile card is excluded by UniqueId, so it never appears in both panels.
        List<ClientMonsterCard> monsterCardList = UserManager.Instance.UserMonsterCardBag.MonsterCards.FindAll(monstercard => {return monstercard.UniqueId != currentSelectedMonsterCardId;});
        List<ClientMonsterCard> sortedMonsterCardList = this.getSortByCurrentSortingType(monsterCardList);
        // Sorting happens before the slots are requested, so slot order matches the chosen sort.
        m_inventoryMonsterCardSlots = m_getMonsterCardSlotList(sortedMonsterCardList.Count);   
        
		for (int i = 0; i < m_inventoryMonsterCardSlots.Count; ++i)
		{
            m_inventoryMonsterCardSlots[i].name = string.Format("UIMonsterCardMyFriendCard{0}", i);
            m_inventoryMonsterCardSlots[i].SetMonsterCard(sortedMonsterCardList[i]);
            m_inventoryMonsterCardSlots[i].SetSelectSlotEvent(i, onSelectMonsterCardSlotOnInventory);
            m_inventoryMonsterCardSlots[i].DisplayDescriptionObject(false);
            m_inventoryMonsterCardSlots[i].SetGrayScale(false);
       
            //ÀÌ¹Ì SetParent µÇ¾îÀÖÀ¸¸é SetParent ÇÏÁö¸¸´Ï ÇÑ¹ø Ã¼Å©
            if (m_inventoryMonsterCardSlots[i].transform.parent.gameObject != m_scrollRect.content.gameObject)
                m_inventoryMonsterCardSlots[i].gameObject.SetParent(m_scrollRect.content, false);

            m_inventoryMonsterCardSlots[i].DisplayEnableBorder(false);
        }

        // The detail panel is hidden after each rebuild and only shown again if a reselection
        // below succeeds.
        displayInventoryMonsterCardInformationView(false);

        if (this.m_currentSelectedInventoryMonsterCard != null)
        {
            for (int i = 0; i < m_inventoryMonsterCardSlots.Count; ++i)
            {
                // The previous pick is found by card identity, not by index, because re-sorting
                // can move it; if it is gone, nothing is selected.
                if (ClientMonsterCard.IsEqual(m_inventoryMonsterCardSlots[i].GetCurrentMonsterCard(), this.m_currentSelectedInventoryMonsterCard))
                {
                    // Setting the flag before OnSelectSlot mutes the click sound for this
                    // reselection only.
                    this.m_ignoreSelectionSound = true;
                    this.m_inventoryMonsterCardSlots[i].OnSelectSlot();
                    break;
                }
            }
        }

    }
    /// <summary>
    /// ÀÎº¥¿¡¼­ ¸ó½ºÅÍÄ«µå¸¦ ¼±ÅÃÇßÀ» ¶§
    /// </summary>
    /// <param name="index"></param>
    /// <param name="monsterCard"></param>
    private void onSelectMonsterCardSlotOnInventory(int index, ClientMonsterCard monsterCard)
    {
        if (!m_ignoreSelectionSound)
        {
            SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect), null);
        }

        // The flag is cleared every time, so a muted reselection never mutes the next real tap.
        m_ignoreSelectionSound = false;
        m_currentSelectedInventoryMonsterSlotIndex = index;
        m_currentSelectedInventoryMonsterCard = monsterCard;

        setInventorySelectedMonsterCardInformation(monsterCard);

        displayInventoryMonsterCardInformationView(true);
        // Exactly one slot, the one at index, shows its border; all others are cleared.
        setInventoryMonsterCardSlotEnableBorder(index);
    }

    private void setInventoryMonsterCardSlotEnableBorder(int enableIndex)
    {
        if (m_inventoryMonsterCardSlots != null)
        {
            for (int i = 0; i < m_inventoryMonsterCardSlots.Count; ++i)
                m_inventoryMonsterCardSlots[i].DisplayEnableBorder(enableIndex == i);
        }
    }

    private void disableAllInventoryMonsterCardSlotEnableBorder()
    {
        // The null check covers a Refresh before any list has been built.
        if (m_inventoryMonsterCardSlots != null)
        {
            for (int i = 0; i < m_inventoryMonsterCardSlots.Count; ++i)
                m_inventoryMonsterCardSlots[i].DisplayEnableBorder(false);
        }
    }

    private void setInventorySelectedMonsterCardInformation(ClientMonsterCard monsterCard)
    {
        // No null check: this is only reached from a slot selection, which carries a card.
        m_inventorySelectedMonsterCardSlot.SetMonsterCard(monsterCard);
        m_inventorySelectedMonsterCardSlot.SetSelectSlotEvent(0, null);

        string monsterName = string.Format("{0}", LogicDataManager.Instance.StringBagStorage.GetString(monsterCard.Data.name));

        this.setInventorySelectedMonsterCardName(monsterName);
        this.setInventorySelectedMonsterCardAttackPower((int)monsterCard.Attack);
        this.setInventorySelectedMonsterCardDefencePower((int)monsterCard.Defence);
        this.setInventorySelectedMonsterCardHealth((int)monsterCard.Health);
    }

    private void setInventorySelectedMonsterCardName(string name)
    {
        m_textInventorySelectedMonsterCardName.text = name;
        m_textInventorySelectedMonsterCardNameShadow.text = name;
    }

    private void setInventorySelectedMonsterCardAttackPower(int attackPower)
    {
        m_textInventorySelectedMonsterCardAttackPower.text = attackPower.ToString();
        m_textInventorySelectedMonsterCardAttackPowerShadow.text = attackPower.ToString();
    }

    private void setInventorySelectedMonsterCardDefencePower(int defencePower)
    {
        m_textInventorySelectedMonsterCardDefencePower.text = defencePower.ToString();
        m_textInventorySelectedMonsterCardDefencePowerShadow.text = defencePower.ToString();
    }

    private void setInventorySelectedMonsterCardHealth(int health)
    {
        m_textInventorySelectedMonsterCardHealth.text = health.ToString();
        m_textInventorySelectedMonsterCardHealthShadow.text = health.ToString();
    }

    public void OnClickInventorySelectedMonsterCardInformationButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        UIMonsterCard ui = UIManager.Instance.GetUI(UIType.kMonsterCard) as UIMonsterCard;
        ui.SetDetailInformationView(this.CurrentSelectedInventoryMonsterCard);
        UIManager.Instance.Open(UIType.kMonsterCard, 21);
    }

    //////////////////////////////////////////////////////////////////////////
    // Sorting Logic
    private List<ClientMonsterCard> getSortByCurrentSortingType(List<ClientMonsterCard> monsterCardList)
    {
        // Each case sorts the list in place and returns the same list. Count or an out-of-range
        // value matches no case and leaves the list in bag order.
        switch (m_currentSortingType)
        {
        case SortingType.Grade:
            monsterCardList.Sort(ClientMonsterCard.SortByGrade);
            break;
        case SortingType.Level:
            monsterCardList.Sort(ClientMonsterCard.SortByLevel);
            break;
        case SortingType.Symbol:
            monsterCardList.Sort(ClientMonsterCard.SortBySymbol);
            break;
        case SortingType.Date:
            monsterCardList.Sort(ClientMonsterCard.SortByDate);
            break;
        case SortingType.Attack:
            monsterCardList.Sort(ClientMonsterCard.SortByAttack);
            break;
        case SortingType.Defence:
            monsterCardList.Sort(ClientMonsterCard.SortByDefence);
            break;
        case SortingType.Health:
            monsterCardList.Sort(ClientMonsterCard.SortByHealth);
            break;
        }

        return monsterCardList;
    }

    private void changeSortingType(SortingType type)
    {
        // Refresh comes through here, so every refresh also saves the sort type and rebuilds the
        // list.
        m_currentSortingType = type;

        setCurrentSortingTypeText(type);
        saveCurrentSortingType();
        // The sorting UI gets the enum's int value to highlight its button.
        m_sortingUI.SetButtonBackground((int)type);
        setInventoryMonsterCardList();
    }

    private void setCurrentSortingTypeText(SortingType type)
    {
        // The string key is built from the lowercased enum name; Defence, for example, looks up
        // "static_sorting_defence".
        string message = LogicDataManager.Instance.StringBagStorage.GetString(string.Format("static_sorting_{0}", type.ToString().ToLower()));

        m_textCurrentSortingType.text = message;
        m_textCurrentSortingTypeShadow.text = message;
    }

    public void OnClickSortingButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        m_sortingListObject.SetActive(true);
    }

    public void OnClickSortingTypeButton(int sortTypeIndex)
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        // Button index 0 gives Grade and 6 gives Health, following the enum order.
        changeSortingType((SortingType)sortTypeIndex);
        m_sortingListObject.SetActive(false);
    }

    public void OnClickDisableSortingModeButton()
    {
        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null);

        m_sortingListObject.SetActive(false);
    }


    const string MONSTER_CARD_MY_FRIEND_CARD_SORTING_TYPE_SAVE_KEY = "monstercardmyfriendcardsortingtype";

    void loadCurrentSortingType()
    {
        // With no saved value, the default 0 gives Grade.
        m_currentSortingType = (SortingType)PlayerPrefs.GetInt(MONSTER_CARD_MY_FRIEND_CARD_SORTING_TYPE_SAVE_KEY, 0);
    }

    void saveCurrentSortingType()
    {
        // Stored as the enum's int value, so reordering SortingType changes what saved preferences
        // mean.
        PlayerPrefs.SetInt(MONSTER_CARD_MY_FRIEND_CARD_SORTING_TYPE_SAVE_KEY, (int)m_currentSortingType);
    }
}
