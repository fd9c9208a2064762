/*
 * Runs the monster card deck screen. It shows the four slots of the chosen deck with summed cost,
 * attack, defence and health, and a sorted, scrollable inventory of owned cards. From there the
 * user can swap an inventory card into the selected deck slot, unequip a card, buy decks and
 * inventory slots, and auto-build a recommended deck. Display clears selection state, records the
 * data ids of the current deck and calls Refresh; Refresh then runs deckNumberSetting, which fills
 * the deck slots and then the inventory, whose visible cells are drawn by UpdateCell. Every mode
 * other than Adventure works on deck 11 and greys out cards that the week's restrictions bar. Deck
 * changes go through UserManager.EquipMonsterCard, and its callbacks refresh the view; closing
 * first runs cost, emptiness and symbol checks that may show popups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIMonsterCardDeck : UIBase
{
	/// <summary>
	/// The mode is cast from the int given to SetDisplayType. Adventure (0) is the only mode that
	/// uses the radio-selected deck number and leaves m_isWeek false.
	/// </summary>
	public enum InventoryType
	{
		Adventure,
		BattleweekEasy,
		BattleweekHard,
		PVP,
		Count
	}

	/// <summary>
	/// The integer values are stored in PlayerPrefs and arrive as button indices in
	/// OnClickSortingTypeButton. The lowercased member name also builds the string key, so renaming
	/// or reordering members changes saved choices, button mapping and labels.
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

	/// <summary>
	/// Global tuning values resolved once in Initialize. Refresh reads the deck price from them, so
	/// Initialize must run first.
	/// </summary>
	private GlobalValueData m_logicData;

	/// <summary>
	/// Filled by checkBattleWeeek when a battle-week data key equals the user's easy chapter. It is
	/// not cleared beforehand, so an earlier value survives a scan that finds no match.
	/// </summary>
	private BattleWeekData m_battleWeekEasyData;

	/// <summary>
	/// Filled by checkBattleWeeek from the hard chapter, on the same terms as the easy data.
	/// </summary>
	private BattleWeekData m_battleWeekHardData;

	private InventoryType m_currentInventoryType;

	/// <summary>
	/// True for every mode except Adventure. It is derived in ResetView and decides whether slots
	/// are checked against week restrictions.
	/// </summary>
	private bool m_isWeek;

	[SerializeField]
	private UIRadioBoxController m_deckNumberRadioBoxController;

	[SerializeField]
	private List<Text> m_textListRadioBoxDeckNumber;

	[SerializeField]
	private List<UIMonsterCardSlot> m_deckMonsterCardSlots;

	[SerializeField]
	private Text m_textCurrentDeckCardCost;

	[SerializeField]
	private Text m_textCurrentDeckCardCostShadow;

	[SerializeField]
	private Text m_textCurrentDeckAttackShadow;

	[SerializeField]
	private Text m_textCurrentDeckAttack;

	[SerializeField]
	private Text m_textCurrentDeckDefenceShadow;

	[SerializeField]
	private Text m_textCurrentDeckDefence;

	[SerializeField]
	private Text m_textCurrentDeckHealthShadow;

	[SerializeField]
	private Text m_textCurrentDeckHealth;

	[SerializeField]
	private GameObject m_objectDeckBuy;

	[SerializeField]
	private Text m_textDeckBuyCostShadow;

	[SerializeField]
	private Text m_textDeckBuyCost;

	/// <summary>
	/// Sum of CardCost over the non-null cards of the shown deck. It is rebuilt only when that deck
	/// exists and is compared with the level's card_cost limit on close and on swap.
	/// </summary>
	private int m_currentDeckTotalCardCost;

	private float m_currentDeckTotalAttack;

	private float m_currentDeckTotalDefence;

	private float m_currentDeckTotalHealth;

	/// <summary>
	/// Zero-based index into m_deckMonsterCardSlots. Deck positions in the deck dictionary and in
	/// EquipMonsterCard run from 1 to 4, which is why CurrentSelectedDeckMonsterPos adds one.
	/// </summary>
	private int m_currentSelectedDeckMonsterSlotIndex;

	[SerializeField]
	private GameObject m_objectCurrentNondBackground;

	[SerializeField]
	private GameObject m_objectCurrentBackground;

	[SerializeField]
	private GameObject m_objectSelectedNoneBackground;

	[SerializeField]
	private GameObject m_objectSelectedBackground;

	[SerializeField]
	private UIMonsterCardSimpleInformation m_currentSimpleInformation;

	[SerializeField]
	private UIMonsterCardSlot m_currentDeckSelectedMonsterCardSlot;

	[SerializeField]
	private UIMonsterCardSkillDescription uiMonsterCardSkillDescription;

	[SerializeField]
	private LoopVerticalScrollRect m_scrollRect;

	/// <summary>
	/// -1 means no inventory card is selected. UpdateCell compares it with each cell index to draw
	/// the border, so -1 highlights no cell.
	/// </summary>
	private int m_currentSelectedInventoryMonsterSlotIndex;

	private ClientMonsterCard m_currentSelectedInventoryMonsterCard;

	/// <summary>
	/// Holds the bag's own MonsterCards list after an in-place sort, not a copy, so the bag's order
	/// follows the chosen sort.
	/// </summary>
	private List<ClientMonsterCard> m_monsterCardList;

	/// <summary>
	/// Current deck cards read from the bag. UpdateCell uses it to mark equipped cards, and the
	/// skill handlers index it by deck slot.
	/// </summary>
	private List<ClientMonsterCard> m_currentDeckMonsterCardList;

	[SerializeField]
	private GameObject m_objectPurchaseBottom;

	/// <summary>
	/// Recomputed by setPurchaseInventorySlotButton each time the inventory list is rebuilt, and
	/// used both in the purchase popup and for the local cash deduction.
	/// </summary>
	private int m_purchaseMonsterSlotsPrice;

	[SerializeField]
	private Text m_textSlotCount;

	[SerializeField]
	private Text m_textSlotCountShadow;

	/// <summary>
	/// Set just before a selection made by code so onSelectMonsterCardSlotOnInventory skips its
	/// click sound once; that method clears it again right away.
	/// </summary>
	private bool m_ignoreSelectionSound;

	[SerializeField]
	private UIMonsterCardSimpleInformation m_selectSimpleInformation;

	[SerializeField]
	private UIMonsterCardSlot m_inventorySelectedMonsterCardSlot;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardName;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardNameShadow;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardAttackPower;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardAttackPowerShadow;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardDefencePower;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardDefencePowerShadow;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardHealth;

	[SerializeField]
	private Text m_textInventorySelectedMonsterCardHealthShadow;

	[SerializeField]
	private Image m_imageInventorySelectedMonsterCardRegisterButton;

	[SerializeField]
	private Sprite m_spriteEnableRegisterButton;

	[SerializeField]
	private Sprite m_spriteDisableRegisterButton;

	private int m_currentInventorySelectedMonsterCardCost;

	[SerializeField]
	private GameObject m_sortingListObject;

	[SerializeField]
	private Text m_textCurrentSortingType;

	[SerializeField]
	private Text m_textCurrentSortingTypeShadow;

	[SerializeField]
	private UIMonsterCardDeckSortingUI m_sortingUI;

	[SerializeField]
	private GameObject m_objectDeckList;

	/// <summary>
	/// While true, ResetView keeps the selected deck slot. Opening the deck card detail view sets
	/// it, so coming back lands on the same slot.
	/// </summary>
	private bool isSaveDeckIndex = true;

	/// <summary>
	/// Set when the inventory card detail view opens so the next ResetView keeps the inventory
	/// selection. ResetView clears it afterwards, so it survives a single reset.
	/// </summary>
	private bool isSaveInventoryIndex;

	/// <summary>
	/// Data ids of the non-null deck cards captured in Display. sameDeckCheck compares against them
	/// on close to skip validation when the deck is unchanged.
	/// </summary>
	private List<int> currentDeckIndex = new List<int>();

	/// <summary>
	/// Initialize overwrites this from PlayerPrefs. A missing key reads as 0, which is Grade, so a
	/// first run sorts by Grade rather than Date.
	/// </summary>
	private SortingType m_currentSortingType = SortingType.Date;

	/// <summary>
	/// Built by the recommend button: symbol 1 to 4 mapped to the eligible cards of that symbol,
	/// strongest first.
	/// </summary>
	private Dictionary<int, List<ClientMonsterCard>> monsterDic = new Dictionary<int, List<ClientMonsterCard>>();

	/// <summary>
	/// Deck position 1 to 4 mapped to the candidate card, rebuilt on each pass of the recommend
	/// search.
	/// </summary>
	private Dictionary<int, ClientMonsterCard> recommendDeck = new Dictionary<int, ClientMonsterCard>();

	/// <summary>
	/// The saved sort type is loaded first so Refresh's changeSortingType applies it. Registering
	/// UpdateCell is what makes the scroll view draw cards at all, and m_logicData must be set
	/// before Refresh writes the deck price.
	/// </summary>
	public override void Initialize()
	{
		m_isInitialized = true;
		loadCurrentSortingType();
		m_deckNumberRadioBoxController.Initialize();
		m_logicData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
		m_currentInventoryType = InventoryType.Adventure;
		m_scrollRect.SetUpdateCellEvent(UpdateCell);
	}

	public override void Dispose()
	{
	}

	public override void Open()
	{
		checkInitialize();
	}

	/// <summary>
	/// The checks run in order. If the deck is over the level's cost limit, an alert shows, and any
	/// button except index 1 closes the screen. An unchanged deck closes at once. A deck with an
	/// empty position asks for confirmation and closes on index 1. In Adventure a missing symbol
	/// asks the same way, and a full week-mode deck closes directly. Button index 1 therefore keeps
	/// the screen open in the cost alert but confirms closing in the other two popups.
	/// </summary>
	public void OnClickCloseButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		// The cost limit comes from account data keyed by the user's current level. The same
		// lookup recurs in setCurrentDeckCardCost, the swap check and the recommend search.
		long maxCardCost = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost;
		int currentDeckTotalCardCost = GetCurrentDeckTotalCardCost();
		if (currentDeckTotalCardCost > maxCardCost)
		{
			PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
			popupViewDelegate.ButtonClicked += delegate(int index)
			{
				if (index != 1)
				{
					Close();
				}
			};
			TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughmaxcardcost"), true, popupViewDelegate);
		}
		else if (sameDeckCheck())
		{
			Close();
		}
		else if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards().Contains(null))
		{
			checkDeckEmpty(delegate(bool done)
			{
				if (done)
				{
					Close();
				}
			});
		}
		else if (!m_isWeek)
		{
			checkDeckSymbol(delegate(bool done)
			{
				if (done)
				{
					Close();
				}
			});
		}
		else
		{
			Close();
		}
	}

	public override void Close()
	{
		base.gameObject.SetActive(false);
		SendClosedEvent();
	}

	public override UIType GetUIType()
	{
		return UIType.kMonsterCardDeck;
	}

	/// <summary>
	/// Routes the back key through the same validation as the close button and returns true to
	/// consume the key while the screen is active.
	/// </summary>
	public override bool OnBackPressed()
	{
		if (IsActive())
		{
			OnClickCloseButton();
			return true;
		}
		return false;
	}

	/// <summary>
	/// ResetView runs first, and only then are the data ids of the deck's non-null cards recorded,
	/// in slot order, for sameDeckCheck.
	/// </summary>
	public override void Display(int type = 0)
	{
		ResetView();
		currentDeckIndex.Clear();
		for (int i = 0; i < TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards().Count; i++)
		{
			if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards()[i] != null)
			{
				currentDeckIndex.Add((int)TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards()[i].DataId);
			}
		}
		base.Display(type);
	}

	/// <summary>
	/// Must be called before Display, because ResetView derives m_isWeek from this value and
	/// deckNumberSetting uses it to pick deck 11. For example, 1 selects BattleweekEasy and 2
	/// selects BattleweekHard.
	/// </summary>
	public void SetDisplayType(int type)
	{
		m_currentInventoryType = (InventoryType)type;
	}

	/// <summary>
	/// The order is: clear the selections allowed by the save flags, drop the one-shot inventory
	/// flag, derive the week mode, switch the bag to normal mode in Adventure, then rebuild
	/// everything through Refresh.
	/// </summary>
	public void ResetView()
	{
		if (!isSaveDeckIndex)
		{
			resetDeckView();
		}
		if (!isSaveInventoryIndex)
		{
			resetInventoryView();
		}
		isSaveInventoryIndex = false;
		// 0 is InventoryType.Adventure, so every other mode counts as a battle week.
		m_isWeek = m_currentInventoryType != 0;
		if (!m_isWeek)
		{
			UserMonsterCardBag.SetNormal();
		}
		Refresh();
	}

	private void resetDeckView()
	{
		m_currentSelectedDeckMonsterSlotIndex = 0;
	}

	private void resetInventoryView()
	{
		m_currentSelectedInventoryMonsterSlotIndex = -1;
		m_currentSelectedInventoryMonsterCard = null;
	}

	/// <summary>
	/// The deck list is shown first; in week mode checkBattleWeeek hides it again and loads the
	/// easy and hard restrictions. This must happen before deckNumberSetting, because slot greying
	/// reads that week data. Reapplying the sort type also saves it to PlayerPrefs again.
	/// </summary>
	public void Refresh()
	{
		m_objectDeckList.SetActive(true);
		if (m_isWeek)
		{
			checkBattleWeeek();
		}
		changeSortingType(m_currentSortingType);
		deckNumberSetting(UserMonsterCardBag.m_currentSelectedDeckNumber);
		m_textDeckBuyCostShadow.text = m_logicData.card_deck_cost.ToString();
		m_textDeckBuyCost.text = m_logicData.card_deck_cost.ToString();
	}

	public int GetCurrentDeckTotalCardCost()
	{
		return m_currentDeckTotalCardCost;
	}

	public float GetCurrentDeckTotalAttack()
	{
		return m_currentDeckTotalAttack;
	}

	public float GetCurrentDeckTotalDefence()
	{
		return m_currentDeckTotalDefence;
	}

	public float GetCurrentDeckTotalHealth()
	{
		return m_currentDeckTotalHealth;
	}

	/// <summary>
	/// One-based deck position of the selected slot, for example slot index 0 maps to position 1.
	/// </summary>
	public int CurrentSelectedDeckMonsterPos
	{
		get
		{
			return m_currentSelectedDeckMonsterSlotIndex + 1;
		}
	}

	/// <summary>
	/// Reads the card from the UI slot, so it reflects what setCurrentDeckMonsterCards last placed
	/// there rather than a fresh bag lookup.
	/// </summary>
	public ClientMonsterCard CurrentSelectedDeckMonsterCard
	{
		get
		{
			return m_deckMonsterCardSlots[m_currentSelectedDeckMonsterSlotIndex].GetCurrentMonsterCard();
		}
	}

	/// <summary>
	/// A purchase needs enough gold and a deck count below card_deck_max + 1. The new deck index is
	/// 3 if deck 2 already exists and 2 otherwise, so decks {1} buys 2 and {1,2} buys 3. If either
	/// condition fails, the same not-enough-gold alert shows, and index 1 opens currency shop tab
	/// 3.
	/// </summary>
	public void OnClickDeckBuyButton()
	{
		if (TMonoSingleton<UserManager>.Instance.IsEnoughGold(m_logicData.card_deck_cost) && TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCardDecks.Count < m_logicData.card_deck_max + 1)
		{
			int inventoryIndex = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCardDecks.ContainsKey(2) ? 3 : 2;
			// Overwrites the recorded ids with zeros, so sameDeckCheck compares the deck against
			// id 0 instead of the ids captured at Display.
			for (int i = 0; i < currentDeckIndex.Count; i++)
			{
				currentDeckIndex[i] = 0;
			}
			TMonoSingleton<UserManager>.Instance.BuyDeck(inventoryIndex);
			return;
		}
		PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
		popupViewDelegate.ButtonClicked += delegate(int index)
		{
			if (index == 1)
			{
				UIShopCurrency shopCurrency = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
				shopCurrency.OnTab(3);
			}
		};
		TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughgold"), true, popupViewDelegate);
	}

	/// <summary>
	/// Clears the inventory selection before switching decks, then deckNumberSetting saves the new
	/// number and redraws both panels.
	/// </summary>
	public void OnClickDeckNumberButton(int deckNumber)
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		resetInventoryView();
		deckNumberSetting(deckNumber);
	}

	private void displayStatus(bool display)
	{
		m_textCurrentDeckCardCostShadow.gameObject.SetActive(display);
		m_textCurrentDeckAttackShadow.gameObject.SetActive(display);
		m_textCurrentDeckDefenceShadow.gameObject.SetActive(display);
		m_textCurrentDeckHealthShadow.gameObject.SetActive(display);
	}

	/// <summary>
	/// Saves the number, syncs the radio box and the label colours (the text list is zero-based,
	/// hence deckNumber - 1), and then loads the deck slots before the inventory. The inventory
	/// reselection reads the selected deck slot's card to draw comparison arrows, so the slots must
	/// already hold the new deck.
	/// </summary>
	private void deckNumberSetting(int deckNumber)
	{
		UserMonsterCardBag.SaveUserDeckNumber(deckNumber);
		m_deckNumberRadioBoxController.SetCurrentId(deckNumber);
		setRadioBoxDeckNumberTextColors(deckNumber - 1);
		int targetDeckNumber = deckNumber;
		if (m_currentInventoryType != InventoryType.Adventure)
		{
			// Every battle-week mode edits deck 11 whatever the radio box shows.
			targetDeckNumber = 11;
		}
		setCurrentDeckMonsterCards(targetDeckNumber);
		setInventoryMonsterCardList();
	}

	private void setRadioBoxDeckNumberTextColors(int textIndex)
	{
		for (int i = 0; i < m_textListRadioBoxDeckNumber.Count; i++)
		{
			// The label of the chosen deck gets a dark brown colour and every other label white.
			m_textListRadioBoxDeckNumber[i].color = ((textIndex != i) ? Color.white : new Color(0.37f, 0.3f, 0.2f));
		}
	}

	/// <summary>
	/// When the deck does not exist, the buy panel and an empty selection show, and all slots are
	/// cleared and made unclickable. The running totals are not touched on that path, so they keep
	/// the values of the last deck shown.
	/// </summary>
	private void setCurrentDeckMonsterCards(int deckNumber)
	{
		if (!TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCardDecks.ContainsKey(deckNumber))
		{
			m_objectDeckBuy.SetActive(true);
			displayStatus(false);
			onSelectMonsterCardSlotOnDeck(m_currentSelectedDeckMonsterSlotIndex, null);
			for (int i = 0; i < m_deckMonsterCardSlots.Count; i++)
			{
				m_deckMonsterCardSlots[i].SetSelectSlotEvent(i, null);
				m_deckMonsterCardSlots[i].SetMonsterCard(null, false);
				m_deckMonsterCardSlots[i].DisplayEnableBorder(false);
			}
			return;
		}
		m_objectDeckBuy.SetActive(false);
		displayStatus(true);
		Dictionary<int, ClientMonsterCard> deckCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCardDecks[deckNumber];
		m_currentDeckTotalCardCost = 0;
		m_currentDeckTotalAttack = 0f;
		m_currentDeckTotalDefence = 0f;
		m_currentDeckTotalHealth = 0f;
		// Each slot is cleared before it is filled. A non-empty deck dictionary is read at keys 1
		// to N (null marks an empty position), and the dictionary indexer throws on a missing key.
		for (int j = 0; j < m_deckMonsterCardSlots.Count; j++)
		{
			m_deckMonsterCardSlots[j].SetSelectSlotEvent(j, onSelectMonsterCardSlotOnDeck);
			m_deckMonsterCardSlots[j].SetMonsterCard(null, j == 0);
			// An empty deck dictionary leaves every slot cleared and all totals at zero.
			if (deckCards.Count == 0)
			{
				continue;
			}
			m_deckMonsterCardSlots[j].SetMonsterCard(deckCards[j + 1], j == 0);
			if (m_isWeek)
			{
				setWeekMonsterSlot(m_deckMonsterCardSlots[j], deckCards[j + 1]);
			}
			if (deckCards[j + 1] != null)
			{
				m_currentDeckTotalCardCost += deckCards[j + 1].CardCost;
				m_currentDeckTotalAttack += deckCards[j + 1].Attack;
				m_currentDeckTotalDefence += deckCards[j + 1].Defence;
				m_currentDeckTotalHealth += deckCards[j + 1].Health;
			}
		}
		// Re-fires selection on the previously selected slot index so the info panel, border and
		// arrows follow the newly loaded deck.
		m_deckMonsterCardSlots[m_currentSelectedDeckMonsterSlotIndex].OnSelectSlot();
		setCurrentDeckCardCost(m_currentDeckTotalCardCost, (int)TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost);
		setCurrentDeckStatus(m_currentDeckTotalAttack, m_currentDeckTotalDefence, m_currentDeckTotalHealth);
	}

	/// <summary>
	/// Callback from the deck slots; it also runs directly with a null card when the deck is
	/// missing, which shows the empty background.
	/// </summary>
	private void onSelectMonsterCardSlotOnDeck(int index, ClientMonsterCard monsterCard)
	{
		m_currentSelectedDeckMonsterSlotIndex = index;
		setCurrentDeckSelectedMonsterCardInformation(monsterCard);
		setDeckMonsterCardSlotEnableBorder(index);
		if (monsterCard != null)
		{
			displayDeckMonsterCardInformationView(true);
		}
		else
		{
			displayDeckMonsterCardInformationView(false);
		}
		// When an inventory card is selected, the comparison arrows between it and the newly
		// selected deck card are refreshed.
		if (m_currentSelectedInventoryMonsterCard != null)
		{
			m_selectSimpleInformation.ShowArrow(m_currentSelectedInventoryMonsterCard, monsterCard);
		}
	}

	private void setDeckMonsterCardSlotEnableBorder(int enableIndex)
	{
		for (int i = 0; i < m_deckMonsterCardSlots.Count; i++)
		{
			m_deckMonsterCardSlots[i].DisplayEnableBorder(enableIndex == i);
		}
	}

	private void setCurrentDeckCardCost(int current, int max)
	{
		// Rich text marks an over-limit cost, for example 12 against 10 gives
		// "<color=red>12</color>/10", while 10 against 10 stays plain.
		string text = (current <= max) ? $"{current}/{max}" : $"<color=red>{current}</color>/{max}";
		m_textCurrentDeckCardCost.text = text;
		m_textCurrentDeckCardCostShadow.text = text;
	}

	private void setCurrentDeckStatus(float atk, float def, float hp)
	{
		// The totals are truncated toward zero for display, for example 123.9 shows as 123.
		m_textCurrentDeckAttackShadow.text = $"{(int)atk}";
		m_textCurrentDeckAttack.text = $"{(int)atk}";
		m_textCurrentDeckDefenceShadow.text = $"{(int)def}";
		m_textCurrentDeckDefence.text = $"{(int)def}";
		m_textCurrentDeckHealthShadow.text = $"{(int)hp}";
		m_textCurrentDeckHealth.text = $"{(int)hp}";
	}

	private void displayInventoryMonsterCardInformationView(bool display)
	{
		m_objectSelectedNoneBackground.SetActive(!display);
		m_objectSelectedBackground.SetActive(display);
	}

	private void displayDeckMonsterCardInformationView(bool display)
	{
		m_objectCurrentNondBackground.SetActive(!display);
		m_objectCurrentBackground.SetActive(display);
	}

	private void setCurrentDeckSelectedMonsterCardInformation(ClientMonsterCard monsterCard)
	{
		m_currentSimpleInformation.SetMonsterCard(monsterCard, 0);
		// The detail button opens the card of this slot, which shows the same card as the information view.
		m_currentDeckSelectedMonsterCardSlot.SetMonsterCard(monsterCard);
		// In week mode the detail slot is also labelled and greyed when the week's restrictions
		// bar the card.
		if (m_isWeek)
		{
			setWeekMonsterSlot(m_currentDeckSelectedMonsterCardSlot, monsterCard);
		}
	}

	/// <summary>
	/// Sets isSaveDeckIndex so that returning from the detail view keeps the same deck slot
	/// selected.
	/// </summary>
	public void OnClickCurrentDeckSelectedMonsterCardInformationButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		UIMonsterCardDetailInformationView detailView = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardDetail) as UIMonsterCardDetailInformationView;
		detailView.SetCurrentMonsterCard(m_currentDeckSelectedMonsterCardSlot.GetCurrentMonsterCard());
		isSaveDeckIndex = true;
		TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDetail);
	}

	/// <summary>
	/// Does nothing on an empty slot. Position 1 of deck 1 is refused with a message, and this test
	/// reads the saved deck number even in week mode. Otherwise matching entries in the deck array
	/// are nulled, and the server is asked to put unique id 0 at that position before refreshing.
	/// </summary>
	public void OnClickCurrentDeckSelectMonsterCardUnequipButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		if (CurrentSelectedDeckMonsterCard != null)
		{
			if (UserMonsterCardBag.m_currentSelectedDeckNumber == 1 && CurrentSelectedDeckMonsterPos == 1)
			{
				TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_donotunequipleader"));
				return;
			}
			ClientMonsterCard[] currentDeckCardsArray = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCardsArray();
			for (int i = 0; i < currentDeckCardsArray.Length; i++)
			{
				if (currentDeckCardsArray[i] == CurrentSelectedDeckMonsterCard)
				{
					currentDeckCardsArray[i] = null;
				}
			}
			int deckNumber = m_isWeek ? 11 : UserMonsterCardBag.m_currentSelectedDeckNumber;
			TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, CurrentSelectedDeckMonsterPos, 0uL, delegate
			{
				Refresh();
			});
		}
	}

	/// <summary>
	/// Expects an inventory card to be selected, since its CardCost is read directly. The cost test
	/// swaps the selected deck card's cost for the inventory card's: with a total of 10, a deck
	/// card of 3, an inventory card of 5 and a limit of 11, 10 - 3 + 5 = 12 exceeds 11 and is
	/// refused. Next comes the duplicate check, and on success the inventory selection is reset and
	/// the view rebuilt.
	/// </summary>
	public void OnClickDeckViewChangeButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		long maxCardCost = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost;
		int currentDeckTotalCardCost = GetCurrentDeckTotalCardCost();
		int selectedCardCost = (CurrentSelectedDeckMonsterCard != null) ? CurrentSelectedDeckMonsterCard.CardCost : 0;
		if (maxCardCost < currentDeckTotalCardCost - selectedCardCost + m_currentSelectedInventoryMonsterCard.CardCost)
		{
			TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughmaxcardcost"));
		}
		else if (checkDuplicationCards(m_currentSelectedInventoryMonsterCard, CurrentSelectedDeckMonsterPos))
		{
			TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_changemonstercarddeckfailedduplication"));
		}
		else
		{
			int deckNumber = (m_currentInventoryType != 0) ? 11 : UserMonsterCardBag.m_currentSelectedDeckNumber;
			TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, CurrentSelectedDeckMonsterPos, m_currentSelectedInventoryMonsterCard.UniqueId, delegate
			{
				ResetInventoryList();
				Refresh();
			});
		}
	}

	/// <summary>
	/// The currently selected deck card is removed from the list first, so replacing a card with
	/// another copy of the same data id at the same position passes. Placing that copy at a
	/// different position is rejected, because the original still sits in the deck.
	/// </summary>
	private bool checkDuplicationCards(ClientMonsterCard monsterCard, int pos)
	{
		List<ClientMonsterCard> currentDeckCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();
		currentDeckCards.Remove(CurrentSelectedDeckMonsterCard);
		return null != currentDeckCards.Find((ClientMonsterCard deckCard) => deckCard != null && deckCard.DataId == monsterCard.DataId);
	}

	/// <summary>
	/// Skill indices below 4 belong to the deck card panel and indices from 4 up to the inventory
	/// card panel. The deck card is read from the bag list by slot index, not from the UI slot.
	/// </summary>
	public void PointerDownDeckMonsterSkill(int index)
	{
		if (index < 4)
		{
			m_currentSimpleInformation.SetSkillDescriptionMonsterCard(m_currentDeckMonsterCardList[m_currentSelectedDeckMonsterSlotIndex], index);
		}
		else
		{
			m_selectSimpleInformation.SetSkillDescriptionMonsterCard(m_currentSelectedInventoryMonsterCard, index);
		}
	}

	/// <summary>
	/// Only acts while a description is already open, so sliding across skill icons after a press
	/// switches the text shown.
	/// </summary>
	public void PointerEnter(int index)
	{
		if (uiMonsterCardSkillDescription.IsEnable)
		{
			if (index < 4)
			{
				m_currentSimpleInformation.SetSkillDescriptionMonsterCard(m_currentDeckMonsterCardList[m_currentSelectedDeckMonsterSlotIndex], index);
			}
			else
			{
				m_selectSimpleInformation.SetSkillDescriptionMonsterCard(m_currentSelectedInventoryMonsterCard, index);
			}
		}
	}

	public void PointerUp()
	{
		if (uiMonsterCardSkillDescription.IsEnable)
		{
			uiMonsterCardSkillDescription.Display(false);
		}
	}

	/// <summary>
	/// Used when the cell count or order changes: cells are laid out again from the start, whereas
	/// refreshScrollView only re-runs UpdateCell on the existing cells.
	/// </summary>
	private void refillScrollView()
	{
		m_scrollRect.RefillCells(m_scrollRect.itemTypeStart);
	}

	private void refreshScrollView()
	{
		m_scrollRect.RefreshCells();
	}

	public void ResetInventoryList()
	{
		resetInventoryView();
		setInventoryMonsterCardList();
	}

	/// <summary>
	/// Sorts the bag list, reloads the deck list and sizes the view to the larger of capacity and
	/// card count. With a capacity of 50 and 42 cards there are 50 cells, 8 of them empty; with 55
	/// cards there are 55. A surviving inventory selection is reapplied silently, and the purchase
	/// bar shows only while the cards exceed capacity.
	/// </summary>
	private void setInventoryMonsterCardList(bool checkRefillRquired = true)
	{
		m_monsterCardList = getSortByCurrentSortingType(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards);
		m_currentDeckMonsterCardList = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();
		m_scrollRect.totalCount = Mathf.Max(TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot, m_monsterCardList.Count);
		if (checkRefillRquired)
		{
			refillScrollView();
		}
		else
		{
			refreshScrollView();
		}
		displayInventoryMonsterCardInformationView(display: false);
		if (m_currentSelectedInventoryMonsterCard != null)
		{
			m_ignoreSelectionSound = true;
			onSelectMonsterCardSlotOnInventory(m_currentSelectedInventoryMonsterSlotIndex, m_currentSelectedInventoryMonsterCard);
		}
		setPurchaseBottomObject(TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot < TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.Count);
		setPurchaseInventorySlotButton();
		updateSlotCountText();
	}

	/// <summary>
	/// Cells past the card count draw an empty, unclickable slot for unused capacity. Cards in the
	/// current deck are labelled as equipped, greyed and made unclickable. In week mode, allowed
	/// cards stay clickable, and exploring ones among them are also labelled and greyed, while
	/// barred cards lose their click event. In Adventure, exploring cards are labelled and greyed
	/// but keep the click event set above.
	/// </summary>
	private void UpdateCell(GameObject cellObject, int index)
	{
		UIMonsterCardSlot slot = cellObject.GetComponent<UIMonsterCardSlot>();
		if (index < m_monsterCardList.Count)
		{
			slot.name = $"UIMonsterCardDeck{index}";
			slot.SetMonsterCard(m_monsterCardList[index]);
			slot.SetSelectSlotEvent(index, onSelectMonsterCardSlotOnInventory);
			if (m_currentDeckMonsterCardList != null)
			{
				if (m_currentDeckMonsterCardList.Contains(m_monsterCardList[index]))
				{
					slot.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("monstercardlist_equipped"), new Color(0f, 0.5f, 0.7f));
					slot.SetSelectSlotEvent(index, null);
					slot.DisplayDescriptionObject(true);
					slot.SetGrayScale(true);
				}
				else if (m_isWeek)
				{
					if (setWeekMonsterSlot(slot, m_monsterCardList[index]))
					{
						slot.SetSelectSlotEvent(index, onSelectMonsterCardSlotOnInventory);
						if (m_monsterCardList[index].ExploreId != 0L)
						{
							slot.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_inventory_explore"), new Color(0.98f, 0.72f, 0f));
							slot.DisplayDescriptionObject(true);
							slot.SetGrayScale(true);
						}
					}
					else
					{
						slot.SetSelectSlotEvent(index, null);
					}
				}
				else if (m_monsterCardList[index].ExploreId != 0L)
				{
					slot.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_inventory_explore"), new Color(0.98f, 0.72f, 0f));
					slot.DisplayDescriptionObject(true);
					slot.SetGrayScale(true);
				}
				else
				{
					slot.DisplayDescriptionObject(false);
					slot.SetGrayScale(false);
				}
			}
			slot.DisplayEnableBorder(m_currentSelectedInventoryMonsterSlotIndex == index);
		}
		else
		{
			slot.SetMonsterCard(null);
			slot.SetSelectSlotEvent(index, null);
			slot.DisplayDescriptionObject(false);
			slot.DisplayEnableBorder(false);
		}
	}

	/// <summary>
	/// The first popup shows the slot increment and price, and index 1 confirms. If cash is short,
	/// a second popup offers the currency shop, opening tab 2 on index 1. A successful purchase
	/// deducts the price locally and refreshes.
	/// </summary>
	public void OnClickMonsterSlotPurchaseButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
		popupViewDelegate.ButtonClicked += delegate(int buttonIndex)
		{
			if (buttonIndex == 1)
			{
				if (!TMonoSingleton<UserManager>.Instance.IsEnoughCash(m_purchaseMonsterSlotsPrice))
				{
					PopupViewDelegate cashPopupViewDelegate = new PopupViewDelegate();
					cashPopupViewDelegate.ButtonClicked += delegate(int index)
					{
						if (index == 1)
						{
							UIShopCurrency shopCurrency = TMonoSingleton<UIManager>.Instance.Open(UIType.kCurrency) as UIShopCurrency;
							shopCurrency.OnTab(2);
						}
					};
					TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughcash"), true, cashPopupViewDelegate);
				}
				else
				{
					TMonoSingleton<UserManager>.Instance.PurchaseInventorySlots(delegate
					{
						TMonoSingleton<UserManager>.Instance.Cash -= m_purchaseMonsterSlotsPrice;
						Refresh();
					});
				}
			}
		};
		TMonoSingleton<UIManager>.Instance.PopupController.DisplayPurchaseInventorySlotPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_purchaseinventoryviewdescription"), TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.card_inventory_slot_increment, m_purchaseMonsterSlotsPrice, popupViewDelegate);
	}

	/// <summary>
	/// Price = card_inventory_cost + floor(extra / increment) * increment, where extra is capacity
	/// beyond the base. With a cost of 50, a base of 100, an increment of 10 and a capacity of 135,
	/// the extra is 35 and the price is 50 + 30 = 80.
	/// </summary>
	private void setPurchaseInventorySlotButton()
	{
		GlobalValueData globalValueData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
		m_purchaseMonsterSlotsPrice = globalValueData.card_inventory_cost;
		int extraSlots = TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot - globalValueData.card_inventory_slot_base;
		if (extraSlots > 0)
		{
			m_purchaseMonsterSlotsPrice += extraSlots / globalValueData.card_inventory_slot_increment * globalValueData.card_inventory_slot_increment;
		}
	}

	private void setPurchaseBottomObject(bool enable)
	{
		m_objectPurchaseBottom.SetActive(enable);
	}

	/// <summary>
	/// The card count turns red only when it exceeds capacity, for example 55 cards in 50 slots
	/// gives "&lt;color=#FF0000FF&gt;55&lt;/color&gt; / 50"; an equal count stays white.
	/// </summary>
	private void updateSlotCountText()
	{
		string text;
		if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.Count > TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot)
		{
			object cardCount = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.Count;
			object slotCount = TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot;
			text = $"<color=#FF0000FF>{cardCount}</color> / {slotCount}";
		}
		else
		{
			object cardCount = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards.Count;
			object slotCount = TMonoSingleton<UserManager>.Instance.UserProperty.monsterCardSlot;
			text = $"<color=#FFFFFFFF>{cardCount}</color> / {slotCount}";
		}
		m_textSlotCount.text = text;
		m_textSlotCountShadow.text = text;
	}

	/// <summary>
	/// Stores the selection, fills the detail panel, and redraws the visible cells so the border
	/// moves to the new index. It then draws arrows comparing the card with whatever sits in the
	/// selected deck slot.
	/// </summary>
	private void onSelectMonsterCardSlotOnInventory(int index, ClientMonsterCard monsterCard)
	{
		if (!m_ignoreSelectionSound)
		{
			TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_itemSelect));
		}
		m_ignoreSelectionSound = false;
		m_currentSelectedInventoryMonsterSlotIndex = index;
		m_currentSelectedInventoryMonsterCard = monsterCard;
		setInventorySelectedMonsterCardInformation(monsterCard);
		displayInventoryMonsterCardInformationView(display: true);
		refreshScrollView();
		m_selectSimpleInformation.SetMonsterCard(monsterCard, 1);
		m_selectSimpleInformation.ShowArrow(monsterCard, m_deckMonsterCardSlots[m_currentSelectedDeckMonsterSlotIndex].GetCurrentMonsterCard());
	}

	public int GetCurrentInventorySelectedMonsterCardCost()
	{
		return m_currentInventorySelectedMonsterCardCost;
	}

	/// <summary>
	/// Requires a non-null card, since Data.name and the stats are read directly. The label is the
	/// localized name followed by the cost in blue, for example "Name (5)".
	/// </summary>
	private void setInventorySelectedMonsterCardInformation(ClientMonsterCard monsterCard)
	{
		m_inventorySelectedMonsterCardSlot.SetMonsterCard(monsterCard);
		m_inventorySelectedMonsterCardSlot.SetSelectSlotEvent(0, null);
		string text = $"{TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(monsterCard.Data.name)} <color=#0083FFFF>({monsterCard.CardCost})</color>";
		setInventorySelectedMonsterCardName(text);
		setInventorySelectedMonsterCardAttackPower((int)monsterCard.Attack);
		setInventorySelectedMonsterCardDefencePower((int)monsterCard.Defence);
		setInventorySelectedMonsterCardHealth((int)monsterCard.Health);
		m_currentInventorySelectedMonsterCardCost = monsterCard.CardCost;
		enableChangeButtonImage(enable: true);
	}

	private void enableChangeButtonImage(bool enable)
	{
		m_imageInventorySelectedMonsterCardRegisterButton.EnableSprite(enable ? m_spriteEnableRegisterButton : m_spriteDisableRegisterButton);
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

	/// <summary>
	/// Sets isSaveInventoryIndex so the next ResetView, after the detail view closes, keeps this
	/// inventory selection.
	/// </summary>
	public void OnClickInventorySelectedMonsterCardInformationButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		UIMonsterCardDetailInformationView detailView = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardDetail) as UIMonsterCardDetailInformationView;
		detailView.SetCurrentMonsterCard(m_currentSelectedInventoryMonsterCard);
		isSaveInventoryIndex = true;
		TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDetail);
	}

	/// <summary>
	/// Sorts the given list in place and returns that same list. A value with no case, such as
	/// Count, leaves the order unchanged.
	/// </summary>
	private List<ClientMonsterCard> getSortByCurrentSortingType(List<ClientMonsterCard> monsterCardList)
	{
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

	/// <summary>
	/// Each call also writes the type to PlayerPrefs and highlights the sorting button whose index
	/// equals the enum value.
	/// </summary>
	private void changeSortingType(SortingType type)
	{
		m_currentSortingType = type;
		setCurrentSortingTypeText(type);
		saveCurrentSortingType();
		m_sortingUI.SetButtonBackground((int)type);
	}

	private void setCurrentSortingTypeText(SortingType type)
	{
		// The key comes from the lowercased enum name, for example Attack gives
		// "static_sorting_attack".
		string text = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString($"static_sorting_{type.ToString().ToLower()}");
		m_textCurrentSortingType.text = text;
		m_textCurrentSortingTypeShadow.text = text;
	}

	public void OnClickSortingButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		m_sortingListObject.SetActive(true);
	}

	/// <summary>
	/// The stored inventory index would point at a different card after re-sorting, so the
	/// selection is cleared before the list is rebuilt.
	/// </summary>
	public void OnClickSortingTypeButton(int sortTypeIndex)
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		changeSortingType((SortingType)sortTypeIndex);
		resetInventoryView();
		setInventoryMonsterCardList();
		m_sortingListObject.SetActive(false);
	}

	public void OnClickDisableSortingModeButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		m_sortingListObject.SetActive(false);
	}

	public void OnClickSellMonsterCardButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		TMonoSingleton<UIManager>.Instance.Open(UIType.kSellMonsterCard, 0, true);
	}

	public void OnClickMonsterCardBookButton()
	{
		TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
		TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardBook);
	}

	private void loadCurrentSortingType()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a first run reads Grade.
		m_currentSortingType = (SortingType)PlayerPrefs.GetInt("monstercarddecksortingtype");
	}

	private void saveCurrentSortingType()
	{
		PlayerPrefs.SetInt("monstercarddecksortingtype", (int)m_currentSortingType);
	}

	/// <summary>
	/// Hides the deck number list, since week modes always use deck 11. If the easy and hard
	/// chapters share a key, only the easy data is set, because of the else-if.
	/// </summary>
	private void checkBattleWeeek()
	{
		m_objectDeckList.SetActive(false);
		foreach (int key in TMonoSingleton<LogicDataManager>.Instance.BattleWeekDataStorage.BattleWeekDataDict.Keys)
		{
			if ((long)TMonoSingleton<UserManager>.Instance.BattleWeekDataResult.easyChapter == key)
			{
				m_battleWeekEasyData = TMonoSingleton<LogicDataManager>.Instance.BattleWeekDataStorage.BattleWeekDataDict[key];
			}
			else if ((long)TMonoSingleton<UserManager>.Instance.BattleWeekDataResult.hardChapter == key)
			{
				m_battleWeekHardData = TMonoSingleton<LogicDataManager>.Instance.BattleWeekDataStorage.BattleWeekDataDict[key];
			}
		}
	}

	/// <summary>
	/// Each restriction is a pair: when the first value is 1 the second is a barred symbol, and
	/// when it is 2 the second is a barred grade. Any match bars the card, for example (1, 3) bars
	/// every symbol-3 card, and a null week data bars nothing.
	/// </summary>
	private bool checkNotUseMonsterCard(ClientMonsterCard monsterCard, BattleWeekData weekData)
	{
		if (weekData == null)
		{
			return false;
		}
		for (int i = 0; i < weekData.restriction.Count; i++)
		{
			if (weekData.restriction[i].Item1 == 1)
			{
				if (weekData.restriction[i].Item2 == monsterCard.Data.symbol)
				{
					return true;
				}
			}
			else if (weekData.restriction[i].Item1 == 2 && weekData.restriction[i].Item2 == monsterCard.Grade)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true only for a non-null card the week allows; a null card returns false and leaves
	/// the slot untouched. UpdateCell uses the result to decide whether an inventory card stays
	/// clickable.
	/// </summary>
	private bool setWeekMonsterSlot(UIMonsterCardSlot slot, ClientMonsterCard card)
	{
		BattleWeekData battleWeekData = new BattleWeekData();
		if (m_currentInventoryType == InventoryType.BattleweekEasy)
		{
			battleWeekData = m_battleWeekEasyData;
		}
		else if (m_currentInventoryType == InventoryType.BattleweekHard)
		{
			battleWeekData = m_battleWeekHardData;
		}
		bool result = false;
		if (card != null)
		{
			if (checkNotUseMonsterCard(card, battleWeekData))
			{
				slot.SetDescription(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_donotselectmonstercard"), Color.red);
				slot.DisplayDescriptionObject(true);
				slot.SetGrayScale(true);
			}
			else
			{
				slot.DisplayDescriptionObject(false);
				slot.SetGrayScale(false);
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Filters cards by the week's restrictions, sorts them strongest first and buckets them by
	/// symbol; a symbol outside 1 to 4 throws on the bucket lookup. The search then walks index
	/// combinations across the four buckets, strongest first, and keeps the first four-card set
	/// within the level's cost limit. That deck is then written to the server by unequipping all
	/// four positions and equipping in leader-first order.
	/// </summary>
	public void OnClickMonsterCardRecommendDeck()
	{
		if (monsterDic.Count != 0)
		{
			monsterDic.Clear();
		}
		BattleWeekData battleWeekData = null;
		if (m_isWeek)
		{
			battleWeekData = ((m_currentInventoryType != InventoryType.BattleweekEasy) ? m_battleWeekHardData : m_battleWeekEasyData);
		}
		List<ClientMonsterCard> list = new List<ClientMonsterCard>();
		foreach (ClientMonsterCard monsterCard in TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCards)
		{
			if (!m_isWeek || !checkNotUseMonsterCard(monsterCard, battleWeekData))
			{
				list.Add(monsterCard);
			}
		}
		list.Sort((ClientMonsterCard card1, ClientMonsterCard card2) => card2.Power.CompareTo(card1.Power));
		for (int i = 1; i < 5; i++)
		{
			monsterDic.Add(i, new List<ClientMonsterCard>());
		}
		foreach (ClientMonsterCard item in list)
		{
			monsterDic[item.Data.symbol].Add(item);
		}
		int[] indexCount = new int[4];
		int totalCost = 0;
		// The condition stays true while the level's limit is positive, so the loop ends only
		// through its break statements.
		while (0 < TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost)
		{
			totalCost = 0;
			recommendDeck.Clear();
			// Each position takes the bucket card at that position's current index, for example
			// indices [0,0,0,0] take the strongest card of every symbol.
			if (monsterDic[1].Count != 0)
			{
				totalCost += monsterDic[1][indexCount[0]].CardCost;
				recommendDeck.Add(1, monsterDic[1][indexCount[0]]);
			}
			if (monsterDic[2].Count != 0)
			{
				totalCost += monsterDic[2][indexCount[1]].CardCost;
				recommendDeck.Add(2, monsterDic[2][indexCount[1]]);
			}
			if (monsterDic[3].Count != 0)
			{
				totalCost += monsterDic[3][indexCount[2]].CardCost;
				recommendDeck.Add(3, monsterDic[3][indexCount[2]]);
			}
			if (monsterDic[4].Count != 0)
			{
				totalCost += monsterDic[4][indexCount[3]].CardCost;
				recommendDeck.Add(4, monsterDic[4][indexCount[3]]);
			}
			// When a symbol bucket is empty, its position is filled from the overall
			// strength-ordered list, using that position's counter as the list index.
			if (recommendDeck.Count < 4)
			{
				if (!recommendDeck.ContainsKey(1))
				{
					if (indexCount[0] >= list.Count)
					{
						break;
					}
					// A card whose data id is already in the candidate deck is skipped: the
					// counter advances and the whole pass restarts, rebuilding the deck from
					// scratch.
					if (recommendDeck.Values.ToList().Find((ClientMonsterCard card) => card.DataId.Equals(list[indexCount[0]].DataId)) != null)
					{
						indexCount[0]++;
						if (indexCount[0] >= list.Count)
						{
							break;
						}
						continue;
					}
					totalCost += list[indexCount[0]].CardCost;
					recommendDeck.Add(1, list[indexCount[0]]);
					indexCount[0]++;
				}
				if (!recommendDeck.ContainsKey(2))
				{
					if (indexCount[1] >= list.Count)
					{
						break;
					}
					if (recommendDeck.Values.ToList().Find((ClientMonsterCard card) => card.DataId.Equals(list[indexCount[1]].DataId)) != null)
					{
						indexCount[1]++;
						if (indexCount[1] >= list.Count)
						{
							break;
						}
						continue;
					}
					totalCost += list[indexCount[1]].CardCost;
					recommendDeck.Add(2, list[indexCount[1]]);
					indexCount[1]++;
				}
				if (!recommendDeck.ContainsKey(3))
				{
					if (indexCount[2] >= list.Count)
					{
						break;
					}
					if (recommendDeck.Values.ToList().Find((ClientMonsterCard card) => card.DataId.Equals(list[indexCount[2]].DataId)) != null)
					{
						indexCount[2]++;
						if (indexCount[2] >= list.Count)
						{
							break;
						}
						continue;
					}
					totalCost += list[indexCount[2]].CardCost;
					recommendDeck.Add(3, list[indexCount[2]]);
					indexCount[2]++;
				}
				if (!recommendDeck.ContainsKey(4))
				{
					if (indexCount[3] >= list.Count)
					{
						break;
					}
					if (recommendDeck.Values.ToList().Find((ClientMonsterCard card) => card.DataId.Equals(list[indexCount[3]].DataId)) != null)
					{
						indexCount[3]++;
						if (indexCount[3] >= list.Count)
						{
							break;
						}
						continue;
					}
					totalCost += list[indexCount[3]].CardCost;
					recommendDeck.Add(4, list[indexCount[3]]);
					indexCount[3]++;
				}
			}
			// Over the limit, the counters advance like an odometer, with position 4 moving first
			// and a counter that reaches the end of its bucket resetting and carrying into the
			// position before it. With bucket sizes 1, 1, 1, 3 the order is [0,0,0,0], [0,0,0,1],
			// [0,0,0,2], and then the search stops.
			if (totalCost > (long)TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost)
			{
				if (indexCount[3] + 1 < monsterDic[4].Count)
				{
					indexCount[3]++;
					continue;
				}
				indexCount[3] = 0;
				if (indexCount[2] + 1 < monsterDic[3].Count)
				{
					indexCount[2]++;
					continue;
				}
				indexCount[2] = 0;
				if (indexCount[1] + 1 < monsterDic[2].Count)
				{
					indexCount[1]++;
					continue;
				}
				indexCount[1] = 0;
				if (indexCount[0] + 1 < monsterDic[1].Count)
				{
					indexCount[0]++;
					continue;
				}
				break;
			}
			// Stops at the first combination that has four cards and fits the limit.
			if (recommendDeck.Count == 4 && !recommendDeck.ContainsValue(null) && totalCost <= (long)TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost)
			{
				break;
			}
		}
		// Checks the outcome again, because the loop also exits when candidates run out; in that
		// case only a message shows and the deck is left untouched.
		if (recommendDeck.Count != 4 || recommendDeck.ContainsValue(null) || totalCost > (long)TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost)
		{
			TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notenoughtrecommendcard"));
		}
		else
		{
			// The unequip coroutine must finish before equipping starts, so that no recommended
			// card is rejected for sitting in another position of the same deck.
			StartCoroutine(recommendDeckUnEquip(delegate
			{
				StartCoroutine(recommendDeckEquip(sortList(recommendDeck), delegate
				{
					ResetInventoryList();
					Refresh();
				}));
			}));
		}
	}

	/// <summary>
	/// Leader-skill cards come first, strongest first, then the rest, strongest first. With leaders
	/// L1 (900) and L2 (700) and others N1 (800) and N2 (500), the result is [L1, L2, N1, N2]. With
	/// exactly three leaders the single remaining card is appended directly, since the later sort
	/// needs at least two.
	/// </summary>
	private List<ClientMonsterCard> sortList(Dictionary<int, ClientMonsterCard> dic)
	{
		List<ClientMonsterCard> list = new List<ClientMonsterCard>(dic.Values);
		List<ClientMonsterCard> returnList = new List<ClientMonsterCard>();
		foreach (ClientMonsterCard item in list)
		{
			if (item.skillLeader != null)
			{
				returnList.Add(item);
			}
		}
		list.RemoveAll((ClientMonsterCard card) => returnList.Contains(card));
		if (returnList.Count > 1)
		{
			returnList.Sort((ClientMonsterCard card1, ClientMonsterCard card2) => card2.Power.CompareTo(card1.Power));
		}
		if (returnList.Count == 3)
		{
			returnList.Add(list[0]);
		}
		if (list.Count > 1)
		{
			list.Sort((ClientMonsterCard card1, ClientMonsterCard card2) => card2.Power.CompareTo(card1.Power));
			foreach (ClientMonsterCard item2 in list)
			{
				returnList.Add(item2);
			}
		}
		return returnList;
	}

	/// <summary>
	/// Clears positions 1 to 4 by equipping unique id 0, each call issued from the previous
	/// callback so they run in order. The coroutine polls once per frame and hides the indicator
	/// and runs taskDone only after the fourth callback.
	/// </summary>
	private IEnumerator recommendDeckUnEquip(Action taskDone)
	{
		UIIndicator.Display(true);
		bool isEquip1 = false;
		bool isEquip2 = false;
		bool isEquip3 = false;
		bool isEquip4 = false;
		int deckNumber = m_isWeek ? 11 : UserMonsterCardBag.m_currentSelectedDeckNumber;
		TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 1, 0uL, delegate
		{
			isEquip1 = true;
			TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 2, 0uL, delegate
			{
				isEquip2 = true;
				TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 3, 0uL, delegate
				{
					isEquip3 = true;
					TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 4, 0uL, delegate
					{
						isEquip4 = true;
					});
				});
			});
		});
		while (!isEquip1 || !isEquip2 || !isEquip3 || !isEquip4)
		{
			yield return null;
		}
		UIIndicator.Display(false);
		taskDone?.Invoke();
	}

	/// <summary>
	/// Puts list[0] to list[3] into positions 1 to 4 in the same chained way, so the list needs at
	/// least four cards, and taskDone runs only after all four callbacks.
	/// </summary>
	private IEnumerator recommendDeckEquip(List<ClientMonsterCard> list, Action taskDone)
	{
		UIIndicator.Display(true);
		bool isEquip1 = false;
		bool isEquip2 = false;
		bool isEquip3 = false;
		bool isEquip4 = false;
		int deckNumber = m_isWeek ? 11 : UserMonsterCardBag.m_currentSelectedDeckNumber;
		TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 1, list[0].UniqueId, delegate
		{
			isEquip1 = true;
			TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 2, list[1].UniqueId, delegate
			{
				isEquip2 = true;
				TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 3, list[2].UniqueId, delegate
				{
					isEquip3 = true;
					TMonoSingleton<UserManager>.Instance.EquipMonsterCard(deckNumber, 4, list[3].UniqueId, delegate
					{
						isEquip4 = true;
					});
				});
			});
		});
		while (!isEquip1 || !isEquip2 || !isEquip3 || !isEquip4)
		{
			yield return null;
		}
		UIIndicator.Display(false);
		taskDone?.Invoke();
	}

	/// <summary>
	/// Asks whether to leave with an incomplete deck; index 1 reports true, which closes the
	/// screen.
	/// </summary>
	private void checkDeckEmpty(Action<bool> done)
	{
		PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
		popupViewDelegate.ButtonClicked += delegate(int index)
		{
			done((index == 1) ? true : false);
		};
		TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_deckcountnotenough"), true, popupViewDelegate);
	}

	/// <summary>
	/// Symbol s marks entry s - 1, so symbols must run from 1 to 4. Missing symbols are joined with
	/// "/" in ascending order, for example symbols 2 and 4 give the text for static_symbol2, then
	/// "/", then the text for static_symbol4, formatted into the message. A deck covering all four
	/// symbols reports true without a popup.
	/// </summary>
	private void checkDeckSymbol(Action<bool> done)
	{
		List<ClientMonsterCard> currentDeckCards = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards();
		List<bool> symbolFilled = new List<bool>
		{
			false,
			false,
			false,
			false
		};
		for (int i = 0; i < currentDeckCards.Count; i++)
		{
			if (currentDeckCards[i] != null)
			{
				symbolFilled[currentDeckCards[i].Data.symbol - 1] = true;
			}
		}
		if (symbolFilled.Contains(false))
		{
			PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
			popupViewDelegate.ButtonClicked += delegate(int index)
			{
				done((index == 1) ? true : false);
			};
			string text = string.Empty;
			bool isFirst = true;
			for (int j = 0; j < symbolFilled.Count; j++)
			{
				if (!symbolFilled[j])
				{
					if (!isFirst)
					{
						text += "/";
					}
					text += TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString($"static_symbol{j + 1}");
					isFirst = false;
				}
			}
			string message = string.Format(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_decksymbolempty"), text);
			TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(message, true, popupViewDelegate);
		}
		else
		{
			done(obj: true);
		}
	}

	/// <summary>
	/// Checks by data id, not by position, so reordering the same four cards still counts as
	/// unchanged. Flags beyond the recorded ids stay false, so a deck recorded with fewer than four
	/// cards never counts as the same. With recorded ids [5, 8, 9, 12], all present in the current
	/// deck, it returns true.
	/// </summary>
	private bool sameDeckCheck()
	{
		List<bool> matched = new List<bool>
		{
			false,
			false,
			false,
			false
		};
		for (int i = 0; i < currentDeckIndex.Count; i++)
		{
			ClientMonsterCard clientMonsterCard = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetCurrentDeckCards().Find((ClientMonsterCard card) => card != null && (long)card.DataId == currentDeckIndex[i]);
			matched[i] = ((clientMonsterCard == null) ? false : true);
		}
		if (!matched.Contains(false))
		{
			return true;
		}
		return false;
	}
}
