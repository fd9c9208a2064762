/*
 * Holds the player's monster cards, their decks and collection records, plus one friend's card
 * kept beside the deck. InitializeMonsterCards must run first to create the containers. Cards are
 * then added through AddMonsterCard, and InitializeMonsterCardDeck runs after that, because it
 * resolves each deck slot by looking the card up in MonsterCards. Decks map a deck number to a
 * slot-symbol dictionary whose values are cards or null, and a static list of MonsterCardDeckInfo
 * records each slot with its equip timestamp. The selected deck number is static and persisted in
 * PlayerPrefs per nickname, and the current-deck queries read it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using WelriMex.Logic;
using WelriMex.Data;
using WelriMex.Network;
using DCClient.Data;
using DCProtobuf;
using DCProtobuf.Serializer;
using PelbeLor.Library;

public class UserMonsterCardBag
{
    /// <summary>
    /// Incremented by each AddMonsterCard and passed as the new card's sequence, so sequences
    /// follow the order cards were added since InitializeMonsterCards reset it to 0.
    /// </summary>
    private int m_monsterCardSequence;
    /// <summary>
    /// Deck to return to when leaving the dungeon deck; SaveUserDeckNumber sets it when switching
    /// into DUNGEON, and SetNormal reads it.
    /// </summary>
    public static int m_normalSelectDeckNumber = 1;
    /// <summary>
    /// Static, so shared by every bag instance; read by all current-deck queries and loaded from
    /// PlayerPrefs in InitializeMonsterCards.
    /// </summary>
    public static int m_currentSelectedDeckNumber;
    /// <summary>
    /// Static flat list with one entry per deck slot: set by InitializeMonsterCardDeck, appended to
    /// by AddDeck and stamped by UpdateDeck. The static GetWeekDungeonDeckTimeStamp reads it, so it
    /// must be set before that call.
    /// </summary>
    private static List<MonsterCardDeckInfo> m_monsterCardDeckInfoList;

    private ClientMonsterCard m_friendMonsterCard;
    /// <summary>
    /// 0 while no friend card is set.
    /// </summary>
    private ulong m_friendMonsterCardOwnerUid;

    public List<ClientMonsterCard> MonsterCards { get; private set; }
    /// <summary>
    /// Outer key is the deck number, inner key the slot symbol; a null value marks an empty slot.
    /// </summary>
    public Dictionary<int, Dictionary<int, ClientMonsterCard>> MonsterCardDecks { get; private set; }
    public List<MonsterCardCollectionInfo> MonsterCardCollectionInfoList { get; set; }
    public List<MonsterCardCollectionLevelInfo> MonsterCardCollectionLevelInfoList { get; set; }

    public UserMonsterCardBag()
    {
    }

    public void InitializeMonsterCards()
    {
        // The saved number is not checked against the decks here; the dictionaries are still empty
        // at this point.
        m_currentSelectedDeckNumber = GetUserDeckNumber();

        MonsterCards = new List<ClientMonsterCard>();
        MonsterCardDecks = new Dictionary<int, Dictionary<int, ClientMonsterCard>>();
        MonsterCardCollectionInfoList = new List<MonsterCardCollectionInfo>();
        MonsterCardCollectionLevelInfoList = new List<MonsterCardCollectionLevelInfo>();

        m_monsterCardSequence = 0;
    }

    /// <summary>
    /// Keeps the given list itself as the shared slot list and builds MonsterCardDecks from it. A
    /// slot whose cardId is 0, or whose card is not in MonsterCards, is stored as null. A repeated
    /// symbol within one deck makes Dictionary.Add throw, and a deck number already present is
    /// extended rather than replaced.
    /// </summary>
    public void InitializeMonsterCardDeck(List<MonsterCardDeckInfo> monsterCardDeckInfo)
    {
        m_monsterCardDeckInfoList = monsterCardDeckInfo;

        for (int i = 0; i < m_monsterCardDeckInfoList.Count; ++i)
        {
            int deckId = (int)m_monsterCardDeckInfoList[i].deckId;
            int symbol = (int)m_monsterCardDeckInfoList[i].symbol;

            if (!MonsterCardDecks.ContainsKey(deckId))
                MonsterCardDecks.Add(deckId, new Dictionary<int, ClientMonsterCard>());

            if (m_monsterCardDeckInfoList[i].cardId == 0)
                MonsterCardDecks[deckId].Add(symbol, null);
            else
                MonsterCardDecks[deckId].Add(symbol, FindMonsterCard(m_monsterCardDeckInfoList[i].cardId));
        }

        // Moves each equipped card to the front. Removing at i and inserting at 0 shifts the
        // visited items right by one, so the next index is still the next unvisited card. Equipped
        // cards end up first in reverse of their earlier order: [A, B*, C, D*] becomes [B, A, C,
        // D], then [D, B, A, C].
        for (int i = 0; i < MonsterCards.Count; ++i)
        {
            if (IsEquipped(MonsterCards[i]))
            {
                ClientMonsterCard temp = MonsterCards[i];
                MonsterCards.Remove(temp);
                MonsterCards.Insert(0, temp);
            }
        }
    }

    /// <summary>
    /// Returns the latest equip timestamp among DUNGEON slots, shifted by the global time_offset in
    /// hours; with no DUNGEON entry the timestamp stays 0 before conversion.
    /// </summary>
    public static DateTime GetWeekDungeonDeckTimeStamp()
    {
        long weekDungeonTimeStamp = 0;
        for (int i = 0; i < m_monsterCardDeckInfoList.Count; ++i)
        {
            if (m_monsterCardDeckInfoList[i].deckId == (uint)DeckType.DUNGEON &&
                weekDungeonTimeStamp < m_monsterCardDeckInfoList[i].equipTimestamp)
            {
                weekDungeonTimeStamp = m_monsterCardDeckInfoList[i].equipTimestamp;
            }
        }

        return TimeUtility.GetTimeFromTimestamp(weekDungeonTimeStamp).AddHours(LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset);
    }

    /// <summary>
    /// Creates an empty deck with slots kHammer through kWand and adds a matching slot entry for
    /// each, with cardId 0 and the current UTC timestamp. It then makes the deck UI show the new
    /// deck. An existing deck number makes Dictionary.Add throw before anything else changes.
    /// </summary>
    public void AddDeck(int deckNumber)
    {
        MonsterCardDecks.Add(deckNumber, new Dictionary<int, ClientMonsterCard>());

        for (int i = (int)SlotType.kHammer; i <= (int)SlotType.kWand; ++i)
        {
            MonsterCardDecks[deckNumber].Add(i, null);

            MonsterCardDeckInfo monsterCardDeckInfo = new MonsterCardDeckInfo();
            monsterCardDeckInfo.deckId = (uint)deckNumber;
            monsterCardDeckInfo.symbol = (uint)i;
            monsterCardDeckInfo.cardId = 0;
            monsterCardDeckInfo.equipTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
            m_monsterCardDeckInfoList.Add(monsterCardDeckInfo);
        }

        UIMonsterCardDeck uiMonsterCardDeck = TMonoSingleton<UIManager>.Instance.GetUI(UIType.kMonsterCardDeck) as UIMonsterCardDeck;
        uiMonsterCardDeck.OnClickDeckNumberButton(deckNumber);
    }

    /// <summary>
    /// The slot must already have an entry in the shared slot list, because a null result from Find
    /// would throw when stamped. A cardId that matches no card in MonsterCards leaves the slot
    /// null.
    /// </summary>
    public void UpdateDeck(int deckNumber, int pos, ulong cardId)
    {
        m_monsterCardDeckInfoList.Find(info => (info.deckId == deckNumber && info.symbol == pos)).equipTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
        MonsterCardDecks[deckNumber][pos] = FindMonsterCard(cardId);
    }

    /// <summary>
    /// Maps slot symbol s to index s - 1 of a four-slot result, so symbols must lie in 1..4: keys
    /// {1, 3} give [c1, null, c3, null]. Returns null when the selected deck does not exist.
    /// </summary>
    public List<ClientMonsterCard> GetCurrentDeckCards()
    {
        ClientMonsterCard[] cards = new ClientMonsterCard[4];

        if (!MonsterCardDecks.ContainsKey(m_currentSelectedDeckNumber))
            return null;

        foreach (int i in MonsterCardDecks[m_currentSelectedDeckNumber].Keys)
        {
            cards[i - 1] = MonsterCardDecks[m_currentSelectedDeckNumber] == null ? null : MonsterCardDecks[m_currentSelectedDeckNumber][i];
        }

        return cards.ToList();
    }


    /// <summary>
    /// Same mapping as GetCurrentDeckCards, returned as the array itself.
    /// </summary>
    public ClientMonsterCard[] GetCurrentDeckCardsArray()
    {
        ClientMonsterCard[] cards = new ClientMonsterCard[4];

        if (!MonsterCardDecks.ContainsKey(m_currentSelectedDeckNumber))
            return null;

        foreach (int i in MonsterCardDecks[m_currentSelectedDeckNumber].Keys)
        {
            cards[i - 1] = MonsterCardDecks[m_currentSelectedDeckNumber][i];
        }

        return cards;

    }


    /// <summary>
    /// Same mapping for any deck number rather than the selected one.
    /// </summary>
    public List<ClientMonsterCard> GetDeckNumberCards(int deckNumber)
    {
        ClientMonsterCard[] cards = new ClientMonsterCard[4];

        if (!MonsterCardDecks.ContainsKey(deckNumber))
            return null;

        foreach (int i in MonsterCardDecks[deckNumber].Keys)
        {
            cards[i - 1] = MonsterCardDecks[deckNumber] == null ? null : MonsterCardDecks[deckNumber][i];
        }

        return cards.ToList();
    }

    /// <summary>
    /// Returns true when every slot of the deck is empty. It reads keys 1 through Count, so the
    /// deck's symbols must be exactly 1..Count, and the deck must exist.
    /// </summary>
    public bool GetDeckNumberNullCheck(int deckNumber)
    {
        for (int i = 0; i < MonsterCardDecks[deckNumber].Count; ++i)
        {
            if (MonsterCardDecks[deckNumber][i+1] != null)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Average level over the current deck plus the friend card, using integer division: levels 10,
    /// 11 and 12 give 11. Empty slots are skipped; an unknown deck throws.
    /// </summary>
    public int GetCurrentDeckMonsterCardLevelAverage()
    {
        int total = 0;
        int number = 0;

        List<ClientMonsterCard> deckMonsterCards = GetCurrentDeckCards();
        for (int i = 0; i < deckMonsterCards.Count; ++i)
        {
            if (deckMonsterCards[i] != null)
            {
                total += deckMonsterCards[i].Level;
                ++number;
            }
        }

        if (m_friendMonsterCard != null)
        {
            total += m_friendMonsterCard.Level;
            ++number;
        }

        // Empty slots are not counted; with no card at all the average is 0.
        return number == 0 ? 0 : total / number;
    }

    /// <summary>
    /// Highest Grade among the filled slots of the current deck and the friend card, or 0 when
    /// there is none. The selected deck must exist, because the list from GetCurrentDeckCards is
    /// iterated directly.
    /// </summary>
    public int GetCurrentDeckMonsterCardHighestGrade()
    {
        int highestGrade = 0;

        List<ClientMonsterCard> deckMonsterCards = GetCurrentDeckCards();
        for (int i = 0; i < deckMonsterCards.Count; ++i)
        {
            if (deckMonsterCards[i] != null && highestGrade < deckMonsterCards[i].Grade)
            {
                highestGrade = deckMonsterCards[i].Grade;
            }
        }

        if (m_friendMonsterCard != null && highestGrade < m_friendMonsterCard.Grade)
        {
            highestGrade = m_friendMonsterCard.Grade;
        }

        return highestGrade;
    }

    /// <summary>
    /// Lists every slot of every deck in dictionary order. The result includes nulls for empty
    /// slots, and a card appears once for each deck that holds it.
    /// </summary>
    public List<ClientMonsterCard> GetMonsterCardsInAllDecks()
    {
        List<ClientMonsterCard> cards = new List<ClientMonsterCard>();

        foreach (int deckNumberKey in MonsterCardDecks.Keys)
        {
            foreach (int tileNumberKey in MonsterCardDecks[deckNumberKey].Keys)
            {
                cards.Add(MonsterCardDecks[deckNumberKey][tileNumberKey]);
            }
        }

        return cards;
    }

    /// <summary>
    /// Compares with ClientMonsterCard.IsEqual rather than by reference, across all decks and not
    /// just the selected one.
    /// </summary>
    public bool IsEquipped(ClientMonsterCard monsterCard)
    {
        foreach (int deckNumber in MonsterCardDecks.Keys)
        {
            foreach (int tileNumber in MonsterCardDecks[deckNumber].Keys)
            {
                if (MonsterCardDecks[deckNumber][tileNumber] == null)
                    continue;

                if (ClientMonsterCard.IsEqual(MonsterCardDecks[deckNumber][tileNumber], monsterCard))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Matches the info's cardId against UniqueId; this overload and the next return null when no
    /// card matches.
    /// </summary>
    public ClientMonsterCard FindMonsterCard(MonsterCardInfo info)
    {
        return MonsterCards.Find(clientMonsterCard => (clientMonsterCard.UniqueId == info.cardId));
    }

    public ClientMonsterCard FindMonsterCard(ulong cardId)
    {
        return MonsterCards.Find(card => (card.UniqueId == cardId));
    }

    /// <summary>
    /// Returns an empty list when no card has this ExploreId.
    /// </summary>
    public List<ClientMonsterCard> FindExploreMonsterCards(ulong exploreId)
    {
        return MonsterCards.FindAll(card => (card.ExploreId == exploreId));
    }

    public bool FindMonsterCollection(uint dataId)
    {
        return (null != MonsterCardCollectionInfoList.Find(info => (info.dataId == dataId)));
    }

    /// <summary>
    /// True only when one entry matches both grade and dataId.
    /// </summary>
    public bool FindMonsterCollectionLevel(uint grade, uint dataId)
    {
        return (null != MonsterCardCollectionLevelInfoList.Find(info => ((info.grade == grade) && (info.dataId == dataId))));
    }

    /// <summary>
    /// Collects the selected deck's cards whose Data.symbol equals the slot type, then adds the
    /// friend card last if it is allowed and matches. Every slot of the selected deck is
    /// dereferenced, so each one must hold a card.
    /// </summary>
    public List<ClientMonsterCard> FindMonsterCardListOnCurrentDeck(SlotType slotType, bool addFriendMonsterCard = true)
    {
        int type = (int)slotType;

        List<ClientMonsterCard> monsterCardListOnCurrentDeck = new List<ClientMonsterCard>();

        foreach (int symbol in MonsterCardDecks[m_currentSelectedDeckNumber].Keys)
        {
            if ((MonsterCardDecks[m_currentSelectedDeckNumber][symbol]).Data.symbol == type)
                monsterCardListOnCurrentDeck.Add(MonsterCardDecks[m_currentSelectedDeckNumber][symbol]);
        }

        if (addFriendMonsterCard)
        {
            if (m_friendMonsterCard != null)
            {
                if (m_friendMonsterCard.Data.symbol == type)
                    monsterCardListOnCurrentDeck.Add(m_friendMonsterCard);
            }
        }

        return monsterCardListOnCurrentDeck;
    }

    /// <summary>
    /// Records the card's dataId in the collection list the first time it is seen. It then wraps
    /// the card as a ClientMonsterCard with the next sequence number and appends it.
    /// </summary>
    public void AddMonsterCard(MonsterCardInfo monsterCard, bool sendEvent = true)
    {
        if (!FindMonsterCollection(monsterCard.dataId))
        {
            MonsterCardCollectionInfo monsterCardCollectionInfo = new MonsterCardCollectionInfo();
            monsterCardCollectionInfo.dataId = monsterCard.dataId;
            MonsterCardCollectionInfoList.Add(monsterCardCollectionInfo);
        }

        ClientMonsterCard clientMonsterCard = ConvertMonsterCardInfoToClientMonsterCard(m_monsterCardSequence++, monsterCard);
        // My own card's gear is in my item bag: it is marked worn, so no other card is offered it.
        if (clientMonsterCard.Equipment != null)
        {
            clientMonsterCard.Equipment.Equipped = true;
        }
        MonsterCards.Add(clientMonsterCard);
    }

    /// <summary>
    /// An equip value of 0 means no gear; otherwise the gear is looked up in the ItemBag, so the
    /// ItemBag must be loaded before cards are added.
    /// </summary>
    public ClientMonsterCard ConvertMonsterCardInfoToClientMonsterCard(int sequence, MonsterCardInfo monsterCardInfo)
    {
        ClientMonsterCard clientMonsterCard = new ClientMonsterCard(sequence, monsterCardInfo);

        if (monsterCardInfo.equip != 0)
        {
            clientMonsterCard.UpdateEquipment(TMonoSingleton<UserManager>.Instance.ItemBag.FindEquipment(monsterCardInfo.equip));
        }

        return clientMonsterCard;
    }

    /// <summary>
    /// Adds the cards in list order, so their sequence numbers follow the list.
    /// </summary>
    public void AddMonsterCardList(List<MonsterCardInfo> monsterCardList, bool sendEvent = true)
    {
        for (int i = 0; i < monsterCardList.Count; ++i)
            AddMonsterCard(monsterCardList[i]);
    }

    /// <summary>
    /// Removes nothing when no card matches. Only MonsterCards changes; deck slots holding the card
    /// keep it.
    /// </summary>
    public void RemoveMonsterCard(MonsterCardInfo monsterCard)
    {
        MonsterCards.Remove(FindMonsterCard(monsterCard));
    }

    public void RemoveMonsterCard(ClientMonsterCard monsterCard)
    {
        MonsterCards.Remove(monsterCard);        
    }

    public void RemoveAllMonsterCard()
    {
        MonsterCards.Clear();
    }

    /// <summary>
    /// Returns 0 when no card has this UniqueId.
    /// </summary>
    public int GetMonsterCardDataId(ulong cardId)
    {
        ClientMonsterCard target = MonsterCards.Find(card => (card.UniqueId == cardId));
        if (target != null)
        {
            return (int)target.DataId;
        }
        
        return 0;
    }

    /// <summary>
    /// Expects the card to be in MonsterCards, because Data is read from the lookup result
    /// directly.
    /// </summary>
    public MonsterCardData GetMonsterCardData(ulong cardId)
    {
        return FindMonsterCard(cardId).Data;
    }

    // Current selected(displayed) deck number
    public static int GetUserDeckNumber()
    {
        // The key is prefixed with the nickname, so each nickname on the device keeps its own
        // choice; NORMAL_FIRST is returned when nothing is saved.
        return PlayerPrefs.GetInt(string.Format("{0}_userdecknumber", TMonoSingleton<UserManager>.Instance.Nickname), (int)DeckType.NORMAL_FIRST);
    }

    /// <summary>
    /// Ignores numbers that are not decks in the current user's bag. Switching into DUNGEON from
    /// another deck stores that deck for SetNormal: with deck 2 selected, saving DUNGEON sets the
    /// normal deck to 2, and SetNormal later saves 2 back.
    /// </summary>
    public static void SaveUserDeckNumber(int number)
    {
        if (TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.MonsterCardDecks.ContainsKey(number))
        {
            if (number == (int)DeckType.DUNGEON && m_currentSelectedDeckNumber != (int)DeckType.DUNGEON)
                m_normalSelectDeckNumber = m_currentSelectedDeckNumber;

            m_currentSelectedDeckNumber = number;
            PlayerPrefs.SetInt(string.Format("{0}_userdecknumber", TMonoSingleton<UserManager>.Instance.Nickname), number);
        }
    }

    public static void SetNormal()
    {
        if (m_currentSelectedDeckNumber == (int)DeckType.DUNGEON)
        {
            SaveUserDeckNumber(m_normalSelectDeckNumber);
        }
    }

    /// <summary>
    /// Kept apart from MonsterCards and the decks, but counted by the level average, the highest
    /// grade and the per-slot list.
    /// </summary>
    public ClientMonsterCard FriendMonsterCard
    {
        get { return m_friendMonsterCard; }
    }

    public ulong FriendMonsterCardOwnerUid
    {
        get { return m_friendMonsterCardOwnerUid; }
    }

    public void SetFriendMonsterCard(ClientMonsterCard monsterCard, ulong ownerUid)
    {
        m_friendMonsterCard = monsterCard;
        m_friendMonsterCardOwnerUid = ownerUid;
    }

    /// <summary>
    /// Clears the card and resets the owner to 0.
    /// </summary>
    public void RemoveCurrentFriendMonsterCard()
    {
        m_friendMonsterCard = null;
        m_friendMonsterCardOwnerUid = 0;
    }

    /// <summary>
    /// Sums CardCost over the four slots of the selected deck, without the friend card, and
    /// compares the sum with the card_cost allowed at the user's level. Costs 3, 4, 5 and 2 give
    /// 14, which passes a limit of 15. Every slot must hold a card.
    /// </summary>
    public bool CheckPossibleJoinDungeonCurrentDeckMonsterCardCost()
    {
        // 덱에 있는 몬스터 카드 코스트 비교
        List<ClientMonsterCard> monsterCardList = GetCurrentDeckCards();
        int userMonsterCardCost = LogicDataManager.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level].card_cost;
        int monsterCardCostSum = 0;
        for (int i = 0; i < monsterCardList.Count; ++i)
            monsterCardCostSum += monsterCardList[i].CardCost;

        return monsterCardCostSum <= userMonsterCardCost;
    }

    /// <summary>
    /// Shows the busy indicator until either callback hides it; taskDone gets an empty string on
    /// success.
    /// </summary>
    public void ReqeustEquipEquipment(ClientMonsterCard monsterCard, EquipmentItem equipment, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        EquipmentEquipRequest request = new EquipmentEquipRequest();
        request.equipId = equipment.EquipmentId;
        request.monsterCardId = monsterCard.UniqueId;

        // On success the previously fitted gear is removed from ItemBag before the new one is
        // fitted. On error nothing changes locally and taskDone gets the error.
        TMonoSingleton<NetworkManager>.Instance.RequestMessage(request, () =>
            {
                if(monsterCard.Equipment != null)
                    TMonoSingleton<UserManager>.Instance.ItemBag.RemoveEquipment(monsterCard.Equipment);

                monsterCard.UpdateEquipment(equipment);
				// Marks the new gear as worn, as AddMonsterCard does for gear loaded with a card.
				equipment.Equipped = true;

                taskDone.Invoke(string.Empty);
                UIIndicator.Display(false);
            },
            error =>
            {
                taskDone.Invoke(error.ToString());
                UIIndicator.Display(false);
            });
    }

}
