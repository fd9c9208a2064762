/*
 * Drives the monster card screens, and a few screens around them, through a GameHarness. Each test
 * registers JSON answers for named server requests, lands an account, and presses the same
 * handlers a player's buttons would. Each then checks three things: the requests the client sent,
 * the state held by UserManager and its bags, and the text left on screen. Play builds the landing
 * JSON from card and deck fragments and finds the shown cells the tests press. Responses arrive
 * asynchronously, so every check on server-driven state waits in GameHarness.StepUntil for a
 * condition before asserting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // What the card, exploration, spinboard and shop tests share: an account of their own and the cells they show.
    internal static class Play
    {
        /// <summary>
        /// Builds one monsterCardInfos entry as a JSON object. The doubled braces in the
        /// interpolated string come out as single literal braces. skillLevel is always 1, which is
        /// the level the skill level-up test starts from. Card(101, 1001) yields a card with
        /// uniqueId 101 of data 1001 at grade 1, level 1.
        /// </summary>
        public static string Card(int cardId, int dataId, int grade = 1, int level = 1)
        {
            // The result ends in " }", which lets GearWornAtLandingIsNotOffered trim the closing
            // brace and splice in an extra field.
            return $"{{ \"cardId\": {cardId}, \"dataId\": {dataId}, \"grade\": {grade}, \"level\": {level}, \"skillLevel\": 1 }}";
        }

        // One card of each symbol (1001-1004), all in deck 1.
        public static readonly string FourCards = string.Join(", ", Card(101, 1001), Card(102, 1002), Card(103, 1003), Card(104, 1004));

        /// <summary>
        /// Each card id's index in cardIds fixes its slot: the first id gets symbol 1, the second
        /// symbol 2, and so on. Deck(2, 101, 102, 103, 0) therefore puts card 0 at symbol 4, the
        /// form the tests use for an empty slot. With no ids it returns an empty string.
        /// </summary>
        public static string Deck(int deckId, params int[] cardIds)
        {
            return string.Join(", ", cardIds.Select((id, i) => $"{{ \"deckId\": {deckId}, \"symbol\": {i + 1}, \"cardId\": {id} }}"));
        }

        // Lands with an account made of the given JSON pieces of the landing answer, past the card growth and summon tutorials.
        public static UserManager Land(GameHarness game, string cards = null, string decks = null, int level = 5, int gold = 12500, int cash = 300, string more = "")
        {
            // The landing answer is registered before game.Land so the landing request finds it.
            // Null cards or decks fall back to FourCards and deck 1 holding 101 to 104. The text
            // in more is pasted inside the outer object after the tutorial list, so every caller
            // starts it with ", ". The profile card starts as 101. Both monstercardSlot and
            // equipmentSlot start at 50, the base the slot purchase test adds to.
            game.Answer("GameLandingUserDataRequest", "{ \"userInfo\": { \"uid\": 10001, \"nickname\": \"Tester\", \"gameCharacter\": 1, \"level\": " + level
                + ", \"gold\": " + gold + ", \"cash\": " + cash + ", \"stamina\": 70, \"friendPoint\": 20, \"profileMonsterCard\": 101, \"monstercardSlot\": 50, \"equipmentSlot\": 50 },"
                + " \"characterInfos\": [ { \"characterId\": 1, \"dataId\": 1 } ], \"monsterCardInfos\": [ " + (cards ?? FourCards) + " ],"
                + " \"monsterCardDeckInfos\": [ " + (decks ?? Deck(1, 101, 102, 103, 104)) + " ], \"tutorialInfos\": [ { \"tutorialId\": 1, \"state\": 2 }, { \"tutorialId\": 3, \"state\": 2 }, { \"tutorialId\": 14, \"state\": 2 } ]" + more + " }");
            // Land processes the answer registered above, so the UserManager returned below
            // already holds this account.
            game.Land();
            return TMonoSingleton<UserManager>.Instance;
        }

        // The first shown slot of the screen that holds the card (a list's cell, as the screen's prefab makes it).
        public static UIMonsterCardSlot Cell(Component ui, ulong cardId)
        {
            // Cells are looked up each time because a list can redraw. Inactive cells are skipped,
            // and the null check keeps empty slots from throwing on UniqueId. First throws if no
            // shown cell holds the card, so a test fails at the lookup rather than pressing the
            // wrong slot.
            return GameHarness.All<UIMonsterCardSlot>(ui.transform).First(c => c.gameObject.activeInHierarchy && c.GetCurrentMonsterCard() != null && c.GetCurrentMonsterCard().UniqueId == cardId);
        }

        /// <summary>
        /// Reads the screen on top of the UIManager. The cast throws if a different screen is
        /// current, which doubles as a check that the expected screen opened.
        /// </summary>
        public static T Current<T>()
        {
            return (T)TMonoSingleton<UIManager>.Instance.GetCurrentUI();
        }
    }

    /// <summary>
    /// Every test builds its own GameHarness inside a using block, so the account, sent requests
    /// and answers of one test do not carry into the next.
    /// </summary>
    public class MonsterCardTests
    {
        private static UIMonsterCardDeck openDeck()
        {
            // The cast assumes Open returns the deck screen for kMonsterCardDeck.
            return (UIMonsterCardDeck)TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDeck);
        }

        private static void selectDeckSlot(UIMonsterCardDeck deck, int pos)
        {
            // pos is the 1-based deck position, while the serialized field array is 0-based.
            // Position 1 therefore reads "m_deckMonsterCardSlots[0]".
            GameHarness.Child<UIMonsterCardSlot>(deck, "m_deckMonsterCardSlots[" + (pos - 1) + "]").OnSelectSlot();
        }

        // The detail screen of a card, opened from its deck slot or its inventory cell on the deck screen.
        private static UIMonsterCardDetailInformationView openDetail(ulong cardId)
        {
            // Selecting the card's cell first decides which information button applies. When the
            // deck's current selection is the bag's card with that id, the card sits in the deck
            // and its deck-side button opens the detail. Otherwise the inventory button does.
            UIMonsterCardDeck deck = openDeck();
            Play.Cell(deck, cardId).OnSelectSlot();
            if (ClientMonsterCard.IsEqual(deck.CurrentSelectedDeckMonsterCard, TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCard(cardId)))
            {
                deck.OnClickCurrentDeckSelectedMonsterCardInformationButton();
            }
            else
            {
                deck.OnClickInventorySelectedMonsterCardInformationButton();
            }
            // The detail screen is returned so tests can press its own buttons, such as level-up,
            // grade-up, lock or gear.
            return Play.Current<UIMonsterCardDetailInformationView>();
        }

        // An inventory card goes into the selected deck slot through the server; the deck is redrawn with it.
        [Fact]
        public void ChangeButtonEquipsTheInventoryCardInTheSelectedSlot()
        {
            using (GameHarness game = new GameHarness())
            {
                // Card 105 shares data 1001 with card 101, the card in slot 1, but is grade 2.
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 2));
                UIMonsterCardDeck deck = openDeck();
                // The deck slot is chosen before the inventory card. The change button works on
                // this pair.
                selectDeckSlot(deck, 1);
                Play.Cell(deck, 105).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                // The bag updates only when the server's answer is handled. Index 0 of the current
                // deck cards is position 1.
                GameHarness.StepUntil(() => user.UserMonsterCardBag.GetCurrentDeckCards()[0].UniqueId == 105);

                MonsterCardEquipRequest sent = game.Sent<MonsterCardEquipRequest>().Single();
                // Deck id, position and card id are compared as one tuple, so the uint and ulong
                // literals must match the request's field types.
                Assert.Equal((1u, 1u, 105ul), (sent.deckId, sent.pos, sent.cardId));
                // Putting 105 into slot 1 also moves the profile card from the landing's 101 to
                // 105.
                Assert.Equal(105ul, user.ProfileMonsterCardId);
                // The cost total is read from the redrawn deck, so it reflects card 105 rather
                // than 101.
                Assert.Equal(15, deck.GetCurrentDeckTotalCardCost());
            }
        }

        // Over the cost cap, a second card of the same kind, and the leader slot are refused before any request.
        [Fact]
        public void ChangeAndUnequipRefuseOverCostDuplicatesAndTheLeader()
        {
            using (GameHarness game = new GameHarness())
            {
                // Level 1 keeps the cost cap low. Cards 101 and 102 are grade 2. Card 105 is a
                // grade-2 card of 103's kind, and card 106 is a second card of 102's kind.
                Play.Land(game, Play.Card(101, 1001, 2) + ", " + Play.Card(102, 1002, 2) + ", " + Play.Card(103, 1003) + ", " + Play.Card(104, 1004)
                    + ", " + Play.Card(105, 1003, 2) + ", " + Play.Card(106, 1002), level: 1);
                // The toast Text is captured once. Each later assertion reads whatever message was
                // shown last.
                Text toast = GameHarness.Toasts();
                UIMonsterCardDeck deck = openDeck();

                // Swapping 103 in slot 3 for the grade-2 card 105 pushes the deck over the cap.
                selectDeckSlot(deck, 3);
                Play.Cell(deck, 105).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                Assert.Equal(GameHarness.Str("message_notenoughmaxcardcost"), toast.text);

                // Slot 3 stays selected. Card 106 is within cost but repeats data 1002, which card
                // 102 already holds in slot 2.
                Play.Cell(deck, 106).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                Assert.Equal(GameHarness.Str("message_changemonstercarddeckfailedduplication"), toast.text);

                selectDeckSlot(deck, 1);
                deck.OnClickCurrentDeckSelectMonsterCardUnequipButton();
                Assert.Equal(GameHarness.Str("message_donotunequipleader"), toast.text);
                // All three refusals happen on the client, so the equip request list stays empty.
                Assert.Empty(game.Sent<MonsterCardEquipRequest>());
            }
        }

        // Unequipping another slot sends card 0 for that position and empties it.
        [Fact]
        public void UnequipEmptiesTheSlot()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                selectDeckSlot(deck, 2);
                deck.OnClickCurrentDeckSelectMonsterCardUnequipButton();
                // MonsterCardDecks is indexed by deck number and then by position, so [1][2] is
                // deck 1, position 2.
                GameHarness.StepUntil(() => user.UserMonsterCardBag.MonsterCardDecks[1][2] == null);

                MonsterCardEquipRequest sent = game.Sent<MonsterCardEquipRequest>().Single();
                // Card id 0 in an equip request is how the client asks for a position to be
                // cleared.
                Assert.Equal((1u, 2u, 0ul), (sent.deckId, sent.pos, sent.cardId));
            }
        }

        // Unequipping every slot of a deck addresses positions 1 to 4, the keys the deck is held by.
        [Fact]
        public void AllUnequipEmptiesEveryPosition()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                int done = 0;
                // The callback runs once per answered position. done reaching 4 means every
                // request has come back, whatever the error argument holds.
                user.AllUnEquipMonsterCard(1, error => done++);
                GameHarness.StepUntil(() => done == 4);

                // Positions are sorted before comparing, because the test fixes which positions
                // are sent but not their order.
                Assert.Equal(new uint[] { 1, 2, 3, 4 }, game.Sent<MonsterCardEquipRequest>().Select(r => r.pos).OrderBy(p => p));
                Assert.All(user.UserMonsterCardBag.GetDeckNumberCards(1), Assert.Null);
            }
        }

        // Switching to a deck that lacks two symbols is remembered, and closing names the missing symbols.
        [Fact]
        public void SwitchedDeckIsSavedAndClosingNamesMissingSymbols()
        {
            using (GameHarness game = new GameHarness())
            {
                // Deck 2 places 105 and 106, cards of data 1001 and 1002, in its last two slots.
                // Two kinds are doubled and the third and fourth symbols are missing.
                Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001) + ", " + Play.Card(106, 1002),
                    Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 105, 106));
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckNumberButton(2);
                // The chosen deck number is stored under a key prefixed with the account's
                // nickname, here "Tester".
                Assert.Equal(2, PlayerPrefs.GetInt("Tester_userdecknumber"));

                deck.OnClickCloseButton();
                // The missing symbols are joined with "/" into the format string, so the alert
                // names both symbol 3 and symbol 4.
                Assert.Equal(string.Format(GameHarness.Str("message_decksymbolempty"), GameHarness.Str("static_symbol3") + "/" + GameHarness.Str("static_symbol4")), GameHarness.AlertText());
                // The alert holds the screen open. Only the alert's OK closes it.
                Assert.True(deck.IsActive());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                Assert.False(deck.IsActive());
            }
        }

        // A deck with an empty slot asks before closing.
        [Fact]
        public void ClosingWithAnEmptySlotAsksFirst()
        {
            using (GameHarness game = new GameHarness())
            {
                // Deck 2's fourth slot holds card 0, which is empty.
                Play.Land(game, decks: Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 103, 0));
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckNumberButton(2);
                deck.OnClickCloseButton();
                Assert.Equal(GameHarness.Str("message_deckcountnotenough"), GameHarness.AlertText());
            }
        }

        // Back from the dungeon deck, the adventure deck screen shows the deck chosen before it.
        [Fact]
        public void AdventureDeckScreenLeavesTheDungeonDeck()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, decks: Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 103, 104) + ", " + Play.Deck(11, 101, 102, 103, 104));
                // Deck number 2 is saved first. The dungeon deck number is saved over it to reach
                // the state the screen must undo.
                UserMonsterCardBag.SaveUserDeckNumber(2);
                UserMonsterCardBag.SaveUserDeckNumber((int)DeckType.DUNGEON);
                openDeck();
                // Opening the deck screen leaves the selected deck at 2, not the dungeon deck
                // saved last.
                Assert.Equal(2, UserMonsterCardBag.m_currentSelectedDeckNumber);
            }
        }

        // The recommended deck clears the four positions, then fills them in order.
        [Fact]
        public void RecommendedDeckUnequipsThenEquipsFourCards()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterCardRecommendDeck();
                // Recommendation sends eight equip requests. The wait also needs every position
                // filled, so the last answer has been applied.
                GameHarness.StepUntil(() => game.Sent<MonsterCardEquipRequest>().Count == 8 && !user.UserMonsterCardBag.GetCurrentDeckCards().Contains(null));

                List<MonsterCardEquipRequest> sent = game.Sent<MonsterCardEquipRequest>();
                // The first four requests carry card 0, clearing the positions before any card is
                // placed.
                Assert.Equal(new ulong[] { 0, 0, 0, 0 }, sent.Take(4).Select(r => r.cardId));
                Assert.Equal(new uint[] { 1, 2, 3, 4, 1, 2, 3, 4 }, sent.Select(r => r.pos));
                // Card ids are compared sorted, because which card lands in which position is left
                // to the recommendation.
                Assert.Equal(new ulong[] { 101, 102, 103, 104 }.OrderBy(x => x), sent.Skip(4).Select(r => r.cardId).OrderBy(x => x));
                Assert.DoesNotContain(null, user.UserMonsterCardBag.GetCurrentDeckCards());
            }
        }

        // With fewer than four usable cards nothing is sent.
        [Fact]
        public void RecommendedDeckNeedsFourCards()
        {
            using (GameHarness game = new GameHarness())
            {
                // Only three cards are owned, and deck 1's fourth position is empty.
                Play.Land(game, Play.Card(101, 1001) + ", " + Play.Card(102, 1002) + ", " + Play.Card(103, 1003), Play.Deck(1, 101, 102, 103, 0));
                Text toast = GameHarness.Toasts();
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterCardRecommendDeck();
                Assert.Equal(GameHarness.Str("message_notenoughtrecommendcard"), toast.text);
                // The refusal comes before any clearing request, so the deck is left untouched.
                Assert.Empty(game.Sent<MonsterCardEquipRequest>());
            }
        }

        // Buying a deck takes its gold (card_deck_cost 1,000), adds deck 2 with four empty slots and shows it.
        [Fact]
        public void BuyingADeckAddsAndSelectsIt()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckBuyButton();
                // The wait ends when deck 2 appears in the bag, after the add answer is handled.
                GameHarness.StepUntil(() => user.UserMonsterCardBag.MonsterCardDecks.ContainsKey(2));

                Assert.Equal(2u, game.Sent<MonsterCardDeckAddRequest>().Single().deckId);
                // The bought deck becomes the selected one.
                Assert.Equal(2, UserMonsterCardBag.m_currentSelectedDeckNumber);
                // A four-element array of nulls compares equal element by element, so every
                // position of the new deck must be empty.
                Assert.Equal(new ClientMonsterCard[4], user.UserMonsterCardBag.GetCurrentDeckCards());
                // 12,500 - 1,000 = 11,500 gold.
                Assert.Equal(11500, user.Gold);
            }
        }

        // Without the gold the alert offers the currency shop and nothing is sent.
        [Fact]
        public void BuyingADeckWithoutGoldAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                // 999 gold is one short of the 1,000 deck price.
                Play.Land(game, gold: 999);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckBuyButton();
                Assert.Equal(GameHarness.Str("message_notenoughgold"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardDeckAddRequest>());
            }
        }

        // Buying card slots adds the increment and takes the price (base cost at the base slot count) in cash.
        [Fact]
        public void BuyingInventorySlotsRaisesCapacityAndTakesCash()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterSlotPurchaseButton();
                // The purchase is confirmed in a popup before anything is sent.
                GameHarness.Popup<UIPurchaseInventorySlotPopup>().OkayButtonClicked();
                // Cash changing from the landing's 300 marks the answer as applied.
                GameHarness.StepUntil(() => user.Cash != 300);

                // 50 slots at landing plus the increment gives 55, so the increment is 5.
                Assert.Equal(55, user.UserProperty.monsterCardSlot);
                // 300 - 250 = 50 cash, the price at the base slot count. The next test's 49 is one
                // short of it.
                Assert.Equal(250, (int)user.Cash);
            }
        }

        // Without the cash, an alert instead of a request.
        [Fact]
        public void BuyingInventorySlotsWithoutCashAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, cash: 49);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterSlotPurchaseButton();
                GameHarness.Popup<UIPurchaseInventorySlotPopup>().OkayButtonClicked();
                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardSlotAddRequest>());
            }
        }

        // The chosen sort orders the inventory and is kept; the picked card's detail screen shows it.
        [Fact]
        public void SortTypeOrdersTheInventoryAndTheDetailShowsThePickedCard()
        {
            using (GameHarness game = new GameHarness())
            {
                // Card 105 is level 7, while the four deck cards are level 1.
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1002, 1, 7));
                UIMonsterCardDeck deck = openDeck();
                // Sorting by level reorders the bag's MonsterCards list itself, which puts the
                // level-7 card at index 0.
                deck.OnClickSortingTypeButton((int)UIMonsterCardDeck.SortingType.Level);

                Assert.Equal(105ul, user.UserMonsterCardBag.MonsterCards[0].UniqueId);
                // The sort type is stored under a fixed key with no nickname prefix.
                Assert.Equal((int)UIMonsterCardDeck.SortingType.Level, PlayerPrefs.GetInt("monstercarddecksortingtype"));
                UIMonsterCardDetailInformationView detail = openDetail(105);
                // Assert.Same checks the detail screen shows the bag's own card object rather than
                // a copy.
                Assert.Same(user.UserMonsterCardBag.FindMonsterCard(105), detail.GetCurrentMonsterCard());
                // The name label shows the localized text of the card data's name key.
                Assert.Equal(GameHarness.Str(detail.GetCurrentMonsterCard().Data.name), GameHarness.Child<Text>(detail, "m_textName").text);
            }
        }

        // Two picked cards and the two owned exp potions (card_exp, 100 each, shown in the preview) feed the detail
        // screen's card: the request lists them, the feed gold (2 x 100) is taken, the materials and potions leave the
        // bag and their exp (60 + 70 + 200) raises the card; the result shows the new level.
        [Fact]
        public void LevelUpFeedsThePickedMaterialCards()
        {
            using (GameHarness game = new GameHarness())
            {
                // Card 105 is level 1 and card 106 level 2, both beside the deck cards. The item
                // list gives two of item 2.
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001) + ", " + Play.Card(106, 1002, 1, 2),
                    more: ", \"itemInfos\": [ { \"dataId\": 2, \"count\": 2 } ]");
                // The growth screen is reached from card 101's detail screen, so 101 is the card
                // being fed.
                openDetail(101).OnClickGrowupButton();
                UIMonsterCardSelectMaterialCardView growup = Play.Current<UIMonsterCardSelectMaterialCardView>();
                Play.Cell(growup, 105).OnSelectSlot();
                Play.Cell(growup, 106).OnSelectSlot();
                // The okay button confirms the picks and moves to the preview that shows price and
                // potion count.
                growup.OnClickSelectMaterialOkayButton();
                // The price text "200" is two materials at 100 gold each.
                Assert.Equal("200", GameHarness.Child<Text>(growup, "m_textPrice").text);
                Assert.Equal("2", GameHarness.Child<Text>(growup, "m_textListexpItemCount[0]").text);
                growup.OnClickGrowupMonsterCardViewGrowupButton();
                // The gold change marks the level-up answer as applied.
                GameHarness.StepUntil(() => user.Gold != 12500);

                MonsterCardLevelUpRequest sent = game.Sent<MonsterCardLevelUpRequest>().Single();
                Assert.Equal(new ulong[] { 105, 106 }, sent.materialList);
                // Both owned potions are listed in one use entry: data id 2, count 2.
                Assert.Equal((2u, 2u), (sent.itemUseList.Single().dataId, sent.itemUseList.Single().count));
                // 12,500 - 200 = 12,300 gold.
                Assert.Equal(12300, (int)user.Gold);
                Assert.Null(user.UserMonsterCardBag.FindMonsterCard(105));
                // The potions were the only items owned, so using both leaves the item inventory
                // empty.
                Assert.Empty(user.ItemBag.InventoryItems);
                ClientMonsterCard target = user.UserMonsterCardBag.FindMonsterCard(101);
                // 330 exp takes card 101 to level 3 with 30 exp left over.
                Assert.Equal((3, 30), (target.Level, target.Exp));
                Assert.True(GameHarness.Child<UIMonsterCardGrowUpResult>(growup, "m_monsterCardGrowUpResult").gameObject.activeSelf);
            }
        }

        // A sixth material and an empty pick are refused with their toasts; without the feed gold, an alert.
        [Fact]
        public void LevelUpRefusesASixthMaterialAndMissingGold()
        {
            using (GameHarness game = new GameHarness())
            {
                // Enumerable.Range(105, 6) adds cards 105 to 110, six materials of data 1001. Gold
                // is set to 100.
                Play.Land(game, Play.FourCards + string.Concat(Enumerable.Range(105, 6).Select(id => ", " + Play.Card(id, 1001))), gold: 100);
                Text toast = GameHarness.Toasts();
                openDetail(101).OnClickGrowupButton();
                UIMonsterCardSelectMaterialCardView growup = Play.Current<UIMonsterCardSelectMaterialCardView>();
                // Confirming with nothing picked only shows a toast.
                growup.OnClickSelectMaterialOkayButton();
                Assert.Equal(GameHarness.Str("message_selectmaterialmonstercard"), toast.text);
                for (ulong id = 105; id <= 110; id++)
                {
                    Play.Cell(growup, id).OnSelectSlot();
                }
                // Cards 105 to 109 are taken. Picking 110 as the sixth raises the toast.
                Assert.Equal(GameHarness.Str("message_cannotselectionmore"), toast.text);

                growup.OnClickSelectMaterialOkayButton();
                // Five picks at 100 gold each come to 500, more than the 100 owned, so the client
                // alerts instead of sending.
                growup.OnClickGrowupMonsterCardViewGrowupButton();
                Assert.Equal(GameHarness.Str("message_notenoughgold"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardLevelUpRequest>());
            }
        }

        // A max-level duplicate raises the detail screen's card a grade for the grade's gold and is used up; the result
        // view runs up to the new grade's cost and attack.
        [Fact]
        public void GradeUpWithAMaxLevelDuplicate()
        {
            using (GameHarness game = new GameHarness())
            {
                // Card 105 is a level-10 card of the same data, 1001, as card 101.
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 1, 10));
                openDetail(101).OnClickGradeupButton();
                UIMonsterCardSelectMaterialCardViewForGradeup gradeup = Play.Current<UIMonsterCardSelectMaterialCardViewForGradeup>();
                Play.Cell(gradeup, 105).OnSelectSlot();
                gradeup.OnClickGradeupMonsterCardViewGradeupButton();
                // The grade-up answer is applied once gold moves off 12,500.
                GameHarness.StepUntil(() => user.Gold != 12500);

                MonsterCardGradeUpgradeRequest sent = game.Sent<MonsterCardGradeUpgradeRequest>().Single();
                Assert.Equal((101ul, 105ul), (sent.cardId, sent.material));
                Assert.Equal(2, user.UserMonsterCardBag.FindMonsterCard(101).Grade);
                // 12,500 - 1,000 = 11,500, the grade's gold.
                Assert.Equal(11500, (int)user.Gold);
                Assert.Null(user.UserMonsterCardBag.FindMonsterCard(105));
                Text attack = GameHarness.Child<Text>(gradeup, "m_textStatusAttack");
                // The attack label counts up over frames, so the test steps until it reaches "22"
                // before reading the cost.
                GameHarness.StepUntil(() => attack.text == "22");
                Assert.Equal("6", GameHarness.Child<Text>(gradeup, "m_textCost").text);
            }
        }

        // Without the gold the grade-up alerts and sends nothing; a card at its top grade is told so.
        [Fact]
        public void GradeUpRefusesMissingGoldAndTheTopGrade()
        {
            using (GameHarness game = new GameHarness())
            {
                // The top grade is read from the loaded card data for 1002 as the largest key of
                // its grade table. This keeps the test correct whatever grades that data defines.
                int topGrade = TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage.MonsterCardDataDict[1002].gradeData.Keys.Max();
                // Gold 999 is one short of the 1,000 the grade-up costs in
                // GradeUpWithAMaxLevelDuplicate.
                Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 1, 10) + ", " + Play.Card(106, 1002, topGrade), gold: 999);
                Text toast = GameHarness.Toasts();
                UIMonsterCardDetailInformationView detail = openDetail(101);
                detail.OnClickGradeupButton();
                UIMonsterCardSelectMaterialCardViewForGradeup gradeup = Play.Current<UIMonsterCardSelectMaterialCardViewForGradeup>();
                Play.Cell(gradeup, 105).OnSelectSlot();
                gradeup.OnClickGradeupMonsterCardViewGradeupButton();
                Assert.Equal(GameHarness.Str("message_notenoughgold"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardGradeUpgradeRequest>());

                // The same detail screen is pointed at card 106, already at its top grade. The
                // grade-up button then refuses with a toast before any material pick.
                detail.SetCurrentMonsterCard(TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.FindMonsterCard(106));
                detail.OnClickGradeupButton();
                Assert.Equal(GameHarness.Str("message_monstercardmaxgrade"), toast.text);
            }
        }

        // The confirmed skill level-up takes the gold and materials of the current level.
        [Fact]
        public void SkillLevelUpTakesTheLevelCost()
        {
            using (GameHarness game = new GameHarness())
            {
                // Five of item 3 are owned for the skill's level-1 materials.
                UserManager user = Play.Land(game, more: ", \"itemInfos\": [ { \"dataId\": 3, \"count\": 5 } ]");
                openDetail(102).OnClickSkillLevelUpButton();
                // The level-up is sent only after the popup's OK.
                GameHarness.Popup<UIUpgradeSkillMessagePopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => user.Gold != 12500);

                Assert.Equal(102ul, game.Sent<MonsterCardActiveSkillLevelUpRequest>().Single().cardId);
                // The skill starts at level 1, the level Play.Card writes, and ends at 2.
                Assert.Equal(2, user.UserMonsterCardBag.FindMonsterCard(102).skillActive.level);
                // 12,500 - 12,000 = 500 gold for the level.
                Assert.Equal(12000, (int)user.Gold);
                // Five of item 3 become four, so the level takes one.
                Assert.Equal(4u, user.ItemBag.InventoryItems.Find(i => i.dataId == 3).count);
            }
        }

        // Without the level's materials the level-up alerts and sends nothing.
        [Fact]
        public void SkillLevelUpWithoutMaterialsAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                // The default landing has no items, so the materials check fails.
                Play.Land(game);
                openDetail(102).OnClickSkillLevelUpButton();
                GameHarness.Popup<UIUpgradeSkillMessagePopup>().OkayButtonClicked();
                Assert.Equal(GameHarness.Str("message_notenoughmaterial"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardActiveSkillLevelUpRequest>());
            }
        }

        // Selling takes at most five cards; the chosen ones are sold for the server's gold; deck and locked cards
        // are greyed with their reason.
        [Fact]
        public void SellViewSellsTheSelectedCardsUpToFive()
        {
            using (GameHarness game = new GameHarness())
            {
                // Card 111 is added as raw JSON so it can carry "isLock": true, which Play.Card
                // cannot write.
                UserManager user = Play.Land(game, Play.FourCards + string.Concat(Enumerable.Range(105, 6).Select(id => ", " + Play.Card(id, 1001)))
                    + ", { \"cardId\": 111, \"dataId\": 1002, \"grade\": 1, \"level\": 1, \"isLock\": true }");
                // The sell answer is registered ahead of time. The earned gold comes from it, not
                // from the client's price.
                game.Answer("MonsterCardSellRequest", "{ \"earnedGold\": 1000 }");
                Text toast = GameHarness.Toasts();
                openDeck().OnClickSellMonsterCardButton();
                UIMonsterCardSellView sell = Play.Current<UIMonsterCardSellView>();
                // A locked card's cell and a deck card's cell each show their reason in the
                // description text.
                Assert.Equal(GameHarness.Str("static_locked"), GameHarness.Child<Text>(Play.Cell(sell, 111), "m_textDescription").text);
                Assert.Equal(GameHarness.Str("static_indeck"), GameHarness.Child<Text>(Play.Cell(sell, 101), "m_textDescription").text);

                // Confirming with nothing picked shows a toast instead of the confirmation popup.
                sell.OnClickSellMonsterCardOkayButton();
                Assert.Equal(GameHarness.Str("message_sellmonstercardlistdescription"), toast.text);

                for (ulong id = 105; id <= 110; id++)
                {
                    Play.Cell(sell, id).OnSelectSlot();
                }
                // The sixth pick, card 110, is refused, so 105 to 109 stay picked.
                Assert.Equal(GameHarness.Str("message_cannotselectionmore"), toast.text);
                // The shown price is formatted with a thousands separator. Here it matches the
                // 1,000 the server answer returns.
                Assert.Equal("1,000", GameHarness.Child<Text>(sell, "m_textPrice").text);

                sell.OnClickSellMonsterCardOkayButton();
                GameHarness.Popup<UISellMonsterCardListPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => user.Gold != 12500);

                // The target list is sorted because its order is not part of the check.
                Assert.Equal(new ulong[] { 105, 106, 107, 108, 109 }, game.Sent<MonsterCardSellRequest>().Single().targetList.OrderBy(x => x));
                // Eleven landed cards minus the five sold leave six.
                Assert.Equal(6, user.UserMonsterCardBag.MonsterCards.Count);
                // 12,500 + 1,000 earned = 13,500 gold.
                Assert.Equal(13500, (int)user.Gold);
            }
        }

        // The detail screen locks its card and makes it the profile card, told once to the listeners.
        [Fact]
        public void LockAndProfileCard()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                List<ulong> changed = new List<ulong>();
                // The listener is attached before any change, so the list records every event.
                user.ProfileMonsterCardIdChanged += id => changed.Add(id);
                UIMonsterCardDetailInformationView detail = openDetail(103);
                detail.OnClickLockButton();
                // The lock must be applied before the profile change is requested.
                GameHarness.StepUntil(() => user.UserMonsterCardBag.FindMonsterCard(103).IsLocked);
                detail.OnClickProfileCardButton();
                GameHarness.StepUntil(() => changed.Count == 1);

                MonsterCardLockRequest locked = game.Sent<MonsterCardLockRequest>().Single();
                Assert.Equal((103ul, true), (locked.cardId, locked.isLock));
                Assert.True(user.UserMonsterCardBag.FindMonsterCard(103).IsLocked);
                Assert.Equal(103ul, game.Sent<UserChangeProfileMonsterCardRequest>().Single().monsterCardId);
                // Exactly one event, carrying 103, proves listeners are told once.
                Assert.Equal(new ulong[] { 103 }, changed);
                Assert.True(GameHarness.Child<Transform>(detail, "m_objectLocked").gameObject.activeSelf);
            }
        }

        /// <summary>
        /// Two loose equipment pieces, ids 7 and 8, are appended to the landing answer through the
        /// more argument.
        /// </summary>
        private const string Gear = ", \"equipmentInfos\": [ { \"equipId\": 7, \"dataId\": 1 }, { \"equipId\": 8, \"dataId\": 2 } ]";

        // The gear picker lists the free pieces; fitting one replaces the card's old gear, which leaves the bag.
        [Fact]
        public void EquipGearReplacesTheOldOne()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, more: Gear);
                UIMonsterCardDetailInformationView detail = openDetail(101);
                // Gear 7 is fitted first, then gear 8 replaces it on the same card.
                foreach (int equipId in new[] { 7, 8 })
                {
                    detail.OnClickEquipmentButton();
                    UIEquipEquipment gear = Play.Current<UIEquipEquipment>();
                    // The first shown cell is taken. After 7 is fitted, the only free piece left
                    // is 8.
                    GameHarness.All<UIItemSlot>(gear.transform).First(cell => cell.gameObject.activeInHierarchy).OnSelectSlot();
                    // Fitting closes the picker. Waiting for the detail screen to be current again
                    // means the answer is applied before the next round.
                    GameHarness.StepUntil(() => Play.Current<IUI>() == detail);
                }

                EquipmentEquipRequest sent = game.Sent<EquipmentEquipRequest>().Last();
                Assert.Equal((8, 101ul), (sent.equipId, sent.monsterCardId));
                // The card's Equipment is the bag's own object for piece 8.
                Assert.Same(user.ItemBag.FindEquipment(8), user.UserMonsterCardBag.FindMonsterCard(101).Equipment);
                Assert.True(user.ItemBag.FindEquipment(8).Equipped);
                // The replaced piece 7 is no longer found in the item bag.
                Assert.Null(user.ItemBag.FindEquipment(7));
            }
        }

        // The gear a card wears at landing is not offered to another card: the picker lists and fits only the free piece.
        [Fact]
        public void GearWornAtLandingIsNotOffered()
        {
            using (GameHarness game = new GameHarness())
            {
                // TrimEnd('}') removes the closing brace of card 105's JSON so "equip": 8 can be
                // added before a new one. This lands card 105 already wearing piece 8.
                Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1002).TrimEnd('}') + ", \"equip\": 8 }", more: Gear);
                openDetail(101).OnClickEquipmentButton();
                // Single fails if more than one cell is shown, so this proves piece 8 is not
                // offered.
                UIItemSlot free = GameHarness.All<UIItemSlot>(Play.Current<UIEquipEquipment>().transform).Single(cell => cell.gameObject.activeInHierarchy);
                free.OnSelectSlot();
                GameHarness.StepUntil(() => game.Sent<EquipmentEquipRequest>().Count == 1);

                Assert.Equal(7, game.Sent<EquipmentEquipRequest>().Single().equipId);
            }
        }

        // A refused fitting reports the error and leaves the card as it was.
        [Fact]
        public void EquipGearErrorIsReported()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, more: Gear);
                // Any equip request gets errorCode 1 as its answer.
                game.Answer("EquipmentEquipRequest", "{ \"errorCode\": 1 }");
                ClientMonsterCard card = user.UserMonsterCardBag.FindMonsterCard(101);
                string result = null;
                // The bag's request method is called directly, without opening any screen.
                user.UserMonsterCardBag.ReqeustEquipEquipment(card, user.ItemBag.FindEquipment(7), error => result = error);
                // result starts as null, and the callback setting it marks the answer as handled.
                GameHarness.StepUntil(() => result != null);

                // The error string reported is not empty.
                Assert.NotEqual("", result);
                // The card keeps no equipment after the refusal.
                Assert.Null(card.Equipment);
            }
        }

        // The book lists every card; a page offers the first-collect gems for a card not yet collected (1002), else
        // the level rewards per grade: collected as the bag records it, by card data id, from the server's list (1003)
        // or an owned card (1004); each grade's page draws at its max level.
        [Fact]
        public void BookShowsFirstCollectOrLevelRewards()
        {
            using (GameHarness game = new GameHarness())
            {
                // Only cards 101 and 104 are owned, in deck 1 positions 1 and 4. Data 1003 is
                // collected only through the collection list, and 1002 not at all.
                Play.Land(game, Play.Card(101, 1001) + ", " + Play.Card(104, 1004), Play.Deck(1, 101, 0, 0, 104), more: ", \"monsterCardCollectionInfos\": [ { \"dataId\": 1003 } ]");
                openDeck().OnClickMonsterCardBookButton();
                UIMonsterCardBook book = Play.Current<UIMonsterCardBook>();
                UIMonsterCardBookDetailView page = book.GetComponentInChildren<UIMonsterCardBookDetailView>(true);
                // The detail page is found even while inactive, thanks to the true argument, and
                // starts closed.
                Assert.False(page.gameObject.activeSelf);

                GameHarness.All<UIMonsterCardSlot>(book.transform).Single(c => c.GetCurrentMonsterCard().DataId == 1002).OnSelectSlot();
                Assert.True(page.gameObject.activeSelf);
                Assert.Equal(GameHarness.Str("static_monstergetreward"), GameHarness.Child<Text>(page, "m_textRewardTitle").text);
                // Data 1002 is not collected, so its page shows the first-collect gems, 10.
                Assert.Equal("10", GameHarness.Child<Text>(page, "m_textGetRewardDia").text);
                page.OnClickRightArrowButton();
                page.OnClickRightArrowButton();
                // Two right arrows page forward two grades. That page's title reads at level 20.
                Assert.Contains("Lv.20", GameHarness.Child<Text>(page, "m_textTitle").text);

                foreach (int dataId in new[] { 1003, 1004 })
                {
                    // One cell per card data id is expected. Single fails if the book lists a data
                    // id twice or not at all.
                    GameHarness.All<UIMonsterCardSlot>(book.transform).Single(c => c.GetCurrentMonsterCard().DataId == dataId).OnSelectSlot();
                    Assert.Equal(GameHarness.Str("static_monsterlevelreward"), GameHarness.Child<Text>(page, "m_textRewardTitle").text);
                    Assert.True(GameHarness.Child<Transform>(page, "m_objectLevelReward").gameObject.activeSelf);
                }
                // The back key first closes the detail page and reports it handled, rather than
                // leaving the book.
                Assert.True(book.OnBackPressed());
                Assert.False(page.gameObject.activeSelf);
            }
        }

        // A searched player's card opens their profile, which draws and sends the friend request.
        [Fact]
        public void SearchedPlayersProfileAsksForFriendship()
        {
            using (GameHarness game = new GameHarness())
            {
                // A default settled landing is enough here, as no cards need setting up.
                game.LandSettled();
                game.Answer("FriendSearchRequest", "{ \"uid\": 20004 }");
                // The searched player's data carries a card with unique id 3. That id is the one
                // Play.Cell finds below.
                game.Answer("PlayerDataRequest", "{ \"playerInfos\": [ { \"uid\": 20004, \"nickname\": \"Carol\", \"level\": 9, \"profileMonsterCardId\": 3, \"currentCharacterId\": 9,"
                    + " \"monsterCardInfos\": [ " + Play.Card(3, 1004) + " ], \"characterInfos\": [ { \"characterId\": 9, \"dataId\": 2 } ] } ] }");
                UIFriend friend = (UIFriend)TMonoSingleton<UIManager>.Instance.Open(UIType.kFriend);
                // Waits for the friend screen's own requests to settle before switching tabs.
                GameHarness.Wait();
                friend.OnClickTab(1);
                GameHarness.Child<InputField>(friend, "m_inputField").text = "Carol";
                friend.OnClickSearchButton();
                // The search result cell is drawn only after the search answer arrives.
                GameHarness.StepUntil(() => GameHarness.All<UIRequestFriendCell>(friend.transform).Any(c => c.gameObject.activeInHierarchy));
                // Pressing the player's card inside the result cell opens their profile popup.
                Play.Cell(friend, 3).OnSelectSlot();
                UIUserProfilePopup profile = GameHarness.Popup<UIUserProfilePopup>();
                Assert.Contains("Carol", GameHarness.Child<Text>(profile, "m_textName").text);

                profile.OnClickRequestFriendButton();
                GameHarness.StepUntil(() => game.Sent<FriendRequestRequest>().Count == 1);
                // The friend request is addressed to the uid from the search answer.
                Assert.Equal(20004ul, game.Sent<FriendRequestRequest>().Single().friendUid);
            }
        }

        // The craft screen lists the recipes; the picked one is crafted for its gold and materials, and refused
        // without its materials.
        [Fact]
        public void CraftScreenCraftsThePickedRecipe()
        {
            using (GameHarness game = new GameHarness())
            {
                // Three of item 3 are owned, and each craft uses two of them.
                UserManager user = Play.Land(game, more: ", \"itemInfos\": [ { \"dataId\": 3, \"count\": 3 } ]");
                // The craft answer rewards one of item 1, which the bag then adds.
                game.Answer("ItemCraftRequest", "{ \"rewardResult\": { \"itemList\": [ { \"dataId\": 1, \"count\": 1 } ] } }");
                TMonoSingleton<UIManager>.Instance.Open(UIType.kHouse);
                Play.Current<UIHouse>().OnClickCraftItemButton();
                UICraftItem craft = Play.Current<UICraftItem>();
                // The count text "100" matches the gold this craft takes, 12,500 - 12,400.
                Assert.Equal("100", GameHarness.Child<Text>(craft, "m_textCount").text);
                // Single fails unless exactly one recipe is listed.
                GameHarness.All<UIItemSlot>(craft.transform).Single().OnSelectSlot();
                GameHarness.Popup<UIItemCraftPopup>().OnClickCraftButton();
                GameHarness.StepUntil(() => user.Gold != 12500);

                Assert.Equal((1, 1), (game.Sent<ItemCraftRequest>().Single().craftId, game.Sent<ItemCraftRequest>().Single().count));
                Assert.Equal(12400, (int)user.Gold);
                // Three of item 3 minus the two the recipe uses leave one.
                Assert.Equal(1u, user.ItemBag.InventoryItems.Find(i => i.dataId == 3).count);
                Assert.Equal(1u, user.ItemBag.InventoryItems.Find(i => i.dataId == 1).count);

                GameHarness.All<UIItemSlot>(craft.transform).Single().OnSelectSlot();
                GameHarness.Popup<UIItemCraftPopup>().OnClickCraftButton();
                // With one of item 3 left, the second craft is refused on the client.
                Assert.Equal(GameHarness.Str("message_notenoughmaterial"), GameHarness.AlertText());
                // Only the first craft's request was sent.
                Assert.Single(game.Sent<ItemCraftRequest>());
            }
        }

        // The item bag lists the items; a stamina item is used from its popup on the player's character, a material
        // sold one at a time; the list redraws.
        [Fact]
        public void InventoryUsesAndSellsItems()
        {
            using (GameHarness game = new GameHarness())
            {
                // One of item 1, the stamina item, and five of item 3, a material, are owned.
                UserManager user = Play.Land(game, more: ", \"itemInfos\": [ { \"dataId\": 1, \"count\": 1 }, { \"dataId\": 3, \"count\": 5 } ]");
                // Stamina is lowered from the landing's 70 so using the item visibly raises it.
                user.Stamina = 10;
                // The sell answer pays 30 gold.
                game.Answer("ItemSellRequest", "{ \"earnedGold\": 30 }");
                TMonoSingleton<UIManager>.Instance.Open(UIType.kHouse);
                Play.Current<UIHouse>().OnClickInventoryButton();
                UIInventory inventory = Play.Current<UIInventory>();
                // Cells are found again on every call because the list redraws after each use or
                // sale. Index 0 is the first shown cell.
                System.Func<int, UIItemSlot> cell = index => GameHarness.All<UIItemSlot>(inventory.transform).Where(c => c.gameObject.activeInHierarchy).ElementAt(index);

                cell(0).OnSelectSlot();
                GameHarness.Popup<UIItemInformationPopup>().OnClickUseButton();
                // Using the only stamina item removes it, leaving one item kind.
                GameHarness.StepUntil(() => user.ItemBag.InventoryItems.Count == 1);
                // The target 1 matches the characterId of the player's character in the landing
                // answer.
                Assert.Equal((1u, 1ul), (game.Sent<ItemUseRequest>().Single().itemUseInfo.dataId, game.Sent<ItemUseRequest>().Single().target));
                // Stamina goes from 10 back to 70.
                Assert.Equal(70, user.Stamina);

                // After the redraw, cell 0 is the material. Its popup hides the use button.
                cell(0).OnSelectSlot();
                Assert.False(GameHarness.Child<Transform>(GameHarness.Popup<UIItemInformationPopup>(), "m_objectUseButton").gameObject.activeSelf);
                GameHarness.Popup<UIItemInformationPopup>().OnClickSellButton();
                GameHarness.StepUntil(() => user.Gold != 12500);
                // 12,500 + 30 = 12,530 gold.
                Assert.Equal(12530, (int)user.Gold);
                // Five of the material minus the one sold leaves a count of "4".
                Assert.Equal("4", GameHarness.Child<Text>(cell(0), "m_textCount").text);
            }
        }
    }
}
