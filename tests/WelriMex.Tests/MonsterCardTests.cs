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
    // What the card, exploration, spinboard and shop tests share: an account of their own and the prefab lists.
    internal static class Play
    {
        public static string Card(int cardId, int dataId, int grade = 1, int level = 1)
        {
            return $"{{ \"cardId\": {cardId}, \"dataId\": {dataId}, \"grade\": {grade}, \"level\": {level}, \"skillLevel\": 1 }}";
        }

        // One card of each symbol (1001-1004), all in deck 1.
        public static readonly string FourCards = string.Join(", ", Card(101, 1001), Card(102, 1002), Card(103, 1003), Card(104, 1004));

        public static string Deck(int deckId, params int[] cardIds)
        {
            return string.Join(", ", cardIds.Select((id, i) => $"{{ \"deckId\": {deckId}, \"symbol\": {i + 1}, \"cardId\": {id} }}"));
        }

        // Lands with an account made of the given JSON pieces of the landing answer.
        public static UserManager Land(GameHarness game, string cards = null, string decks = null, int level = 5, int gold = 12500, int cash = 300, string more = "")
        {
            game.Answer("GameLandingUserDataRequest", "{ \"userInfo\": { \"uid\": 10001, \"nickname\": \"Tester\", \"gameCharacter\": 1, \"level\": " + level
                + ", \"gold\": " + gold + ", \"cash\": " + cash + ", \"stamina\": 70, \"friendPoint\": 20, \"profileMonsterCard\": 101, \"monstercardSlot\": 50, \"equipmentSlot\": 50 },"
                + " \"characterInfos\": [ { \"characterId\": 1, \"dataId\": 1 } ], \"monsterCardInfos\": [ " + (cards ?? FourCards) + " ],"
                + " \"monsterCardDeckInfos\": [ " + (decks ?? Deck(1, 101, 102, 103, 104)) + " ], \"tutorialInfos\": [ { \"tutorialId\": 1, \"state\": 2 } ]" + more + " }");
            game.Land();
            return TMonoSingleton<UserManager>.Instance;
        }

        // The lists a prefab holds (cells, sprites, texts), four of each; the stand-in fills no lists.
        public static void Prefab(Component ui)
        {
            foreach (MonoBehaviour behaviour in GameHarness.All<MonoBehaviour>(ui.transform).ToList())
            {
                for (System.Type t = behaviour.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        System.Type item = f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) ? f.FieldType.GetGenericArguments()[0] : null;
                        System.Collections.IList list = f.GetValue(behaviour) as System.Collections.IList;
                        if (item == null || !typeof(Object).IsAssignableFrom(item) || list == null || list.Count > 0
                            || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
                        {
                            continue;
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            GameObject child = new GameObject(f.Name + i);
                            child.transform.SetParent(behaviour.transform, false);
                            list.Add(item == typeof(GameObject) ? child : typeof(Component).IsAssignableFrom(item) ? child.AddComponent(item) : System.Activator.CreateInstance(item, true));
                        }
                    }
                }
            }
        }

        // The screen's list cells are made from the card-slot prefab, as the scene's scroll views name it.
        public static T Screen<T>(UIType type) where T : Component
        {
            T ui = (T)TMonoSingleton<UIManager>.Instance.GetUI(type);
            Prefab(ui);
            foreach (LoopVerticalScrollRect scroll in GameHarness.All<LoopVerticalScrollRect>(ui.transform))
            {
                scroll.prefabName = "UIMonsterCardSlot";
            }
            return ui;
        }

        public static UIMonsterCardSlot Cell(Component ui, ulong cardId)
        {
            return GameHarness.All<LoopVerticalScrollRect>(ui.transform).SelectMany(s => GameHarness.All<UIMonsterCardSlot>(s.transform)).First(c => c.GetCurrentMonsterCard() != null && c.GetCurrentMonsterCard().UniqueId == cardId);
        }
    }

    public class MonsterCardTests
    {
        private static UIMonsterCardDeck openDeck()
        {
            Play.Screen<UIMonsterCardDeck>(UIType.kMonsterCardDeck);
            return (UIMonsterCardDeck)TMonoSingleton<UIManager>.Instance.Open(UIType.kMonsterCardDeck);
        }

        private static void selectDeckSlot(UIMonsterCardDeck deck, int pos)
        {
            deck.transform.Find("m_deckMonsterCardSlots" + (pos - 1)).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
        }

        // M1: an inventory card goes into the selected deck slot through the server; the deck is redrawn with it.
        [Fact]
        public void ChangeButtonEquipsTheInventoryCardInTheSelectedSlot()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 2));
                UIMonsterCardDeck deck = openDeck();
                selectDeckSlot(deck, 1);
                Play.Cell(deck, 105).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                GameHarness.StepUntil(() => user.UserMonsterCardBag.GetCurrentDeckCards()[0].UniqueId == 105);

                MonsterCardEquipRequest sent = game.Sent<MonsterCardEquipRequest>().Single();
                Assert.Equal((1u, 1u, 105ul), (sent.deckId, sent.pos, sent.cardId));
                Assert.Equal(105ul, user.ProfileMonsterCardId);
                Assert.Equal(15, deck.GetCurrentDeckTotalCardCost());
            }
        }

        // M1: over the cost cap, a second card of the same kind, and the leader slot are refused before any request.
        [Fact]
        public void ChangeAndUnequipRefuseOverCostDuplicatesAndTheLeader()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, Play.Card(101, 1001, 2) + ", " + Play.Card(102, 1002, 2) + ", " + Play.Card(103, 1003) + ", " + Play.Card(104, 1004)
                    + ", " + Play.Card(105, 1003, 2) + ", " + Play.Card(106, 1002), level: 1);
                Text toast = GameHarness.Toasts();
                UIMonsterCardDeck deck = openDeck();

                selectDeckSlot(deck, 3);
                Play.Cell(deck, 105).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                Assert.Equal(GameHarness.Str("message_notenoughmaxcardcost"), toast.text);

                Play.Cell(deck, 106).OnSelectSlot();
                deck.OnClickDeckViewChangeButton();
                Assert.Equal(GameHarness.Str("message_changemonstercarddeckfailedduplication"), toast.text);

                selectDeckSlot(deck, 1);
                deck.OnClickCurrentDeckSelectMonsterCardUnequipButton();
                Assert.Equal(GameHarness.Str("message_donotunequipleader"), toast.text);
                Assert.Empty(game.Sent<MonsterCardEquipRequest>());
            }
        }

        // M1: unequipping another slot sends card 0 for that position and empties it.
        [Fact]
        public void UnequipEmptiesTheSlot()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                selectDeckSlot(deck, 2);
                deck.OnClickCurrentDeckSelectMonsterCardUnequipButton();
                GameHarness.StepUntil(() => user.UserMonsterCardBag.MonsterCardDecks[1][2] == null);

                MonsterCardEquipRequest sent = game.Sent<MonsterCardEquipRequest>().Single();
                Assert.Equal((1u, 2u, 0ul), (sent.deckId, sent.pos, sent.cardId));
            }
        }

        // M1: unequipping every slot of a deck addresses positions 1 to 4, the keys the deck is held by.
        [Fact]
        public void AllUnequipEmptiesEveryPosition()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                int done = 0;
                user.AllUnEquipMonsterCard(1, error => done++);
                GameHarness.StepUntil(() => done == 4);

                Assert.Equal(new uint[] { 1, 2, 3, 4 }, game.Sent<MonsterCardEquipRequest>().Select(r => r.pos).OrderBy(p => p));
                Assert.All(user.UserMonsterCardBag.GetDeckNumberCards(1), Assert.Null);
            }
        }

        // M2: switching to a deck that lacks two symbols is remembered, and closing names the missing symbols.
        [Fact]
        public void SwitchedDeckIsSavedAndClosingNamesMissingSymbols()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001) + ", " + Play.Card(106, 1002),
                    Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 105, 106));
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckNumberButton(2);
                Assert.Equal(2, PlayerPrefs.GetInt("Tester_userdecknumber"));

                deck.OnClickCloseButton();
                Assert.Equal(string.Format(GameHarness.Str("message_decksymbolempty"), GameHarness.Str("static_symbol3") + "/" + GameHarness.Str("static_symbol4")), GameHarness.AlertText());
                Assert.True(deck.IsActive());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                Assert.False(deck.IsActive());
            }
        }

        // M2: a deck with an empty slot asks before closing.
        [Fact]
        public void ClosingWithAnEmptySlotAsksFirst()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, decks: Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 103, 0));
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckNumberButton(2);
                deck.OnClickCloseButton();
                Assert.Equal(GameHarness.Str("message_deckcountnotenough"), GameHarness.AlertText());
            }
        }

        // M2: back from the dungeon deck, the adventure deck screen shows the deck chosen before it.
        [Fact]
        public void AdventureDeckScreenLeavesTheDungeonDeck()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, decks: Play.Deck(1, 101, 102, 103, 104) + ", " + Play.Deck(2, 101, 102, 103, 104) + ", " + Play.Deck(11, 101, 102, 103, 104));
                UserMonsterCardBag.SaveUserDeckNumber(2);
                UserMonsterCardBag.SaveUserDeckNumber((int)DeckType.DUNGEON);
                openDeck();
                Assert.Equal(2, UserMonsterCardBag.m_currentSelectedDeckNumber);
            }
        }

        // M3: the recommended deck clears the four positions, then fills them in order.
        [Fact]
        public void RecommendedDeckUnequipsThenEquipsFourCards()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterCardRecommendDeck();
                GameHarness.StepUntil(() => game.Sent<MonsterCardEquipRequest>().Count == 8 && !user.UserMonsterCardBag.GetCurrentDeckCards().Contains(null));

                List<MonsterCardEquipRequest> sent = game.Sent<MonsterCardEquipRequest>();
                Assert.Equal(new ulong[] { 0, 0, 0, 0 }, sent.Take(4).Select(r => r.cardId));
                Assert.Equal(new uint[] { 1, 2, 3, 4, 1, 2, 3, 4 }, sent.Select(r => r.pos));
                Assert.Equal(new ulong[] { 101, 102, 103, 104 }.OrderBy(x => x), sent.Skip(4).Select(r => r.cardId).OrderBy(x => x));
                Assert.DoesNotContain(null, user.UserMonsterCardBag.GetCurrentDeckCards());
            }
        }

        // M3: with fewer than four usable cards nothing is sent.
        [Fact]
        public void RecommendedDeckNeedsFourCards()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, Play.Card(101, 1001) + ", " + Play.Card(102, 1002) + ", " + Play.Card(103, 1003), Play.Deck(1, 101, 102, 103, 0));
                Text toast = GameHarness.Toasts();
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterCardRecommendDeck();
                Assert.Equal(GameHarness.Str("message_notenoughtrecommendcard"), toast.text);
                Assert.Empty(game.Sent<MonsterCardEquipRequest>());
            }
        }

        // M4: buying a deck adds deck 2 with four empty slots and shows it.
        [Fact]
        public void BuyingADeckAddsAndSelectsIt()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckBuyButton();
                GameHarness.StepUntil(() => user.UserMonsterCardBag.MonsterCardDecks.ContainsKey(2));

                Assert.Equal(2u, game.Sent<MonsterCardDeckAddRequest>().Single().deckId);
                Assert.Equal(2, UserMonsterCardBag.m_currentSelectedDeckNumber);
                Assert.Equal(new ClientMonsterCard[4], user.UserMonsterCardBag.GetCurrentDeckCards());
            }
        }

        // M4: without the gold the alert offers the currency shop and nothing is sent.
        [Fact]
        public void BuyingADeckWithoutGoldAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, gold: 999);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickDeckBuyButton();
                Assert.Equal(GameHarness.Str("message_notenoughgold"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardDeckAddRequest>());
            }
        }

        // M5: buying card slots adds the increment and takes the price (base cost at the base slot count) in cash.
        [Fact]
        public void BuyingInventorySlotsRaisesCapacityAndTakesCash()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickMonsterSlotPurchaseButton();
                GameHarness.Popup<UIPurchaseInventorySlotPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => user.Cash != 300);

                Assert.Equal(55, user.UserProperty.monsterCardSlot);
                Assert.Equal(250, (int)user.Cash);
            }
        }

        // M5: without the cash, an alert instead of a request.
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

        // M6: the chosen sort orders the inventory and is kept for the next time the screen is made.
        [Fact]
        public void SortTypeOrdersTheInventoryAndIsKept()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1002, 1, 7));
                UIMonsterCardDeck deck = openDeck();
                deck.OnClickSortingTypeButton((int)UIMonsterCardDeck.SortingType.Level);

                Assert.Equal(105ul, user.UserMonsterCardBag.MonsterCards[0].UniqueId);
                Assert.Equal((int)UIMonsterCardDeck.SortingType.Level, PlayerPrefs.GetInt("monstercarddecksortingtype"));
            }
        }

        // M7: feeding two cards and an exp item sends them, takes the feed gold, removes them and adds their exp (60 + 70 + 100) to the target.
        [Fact]
        public void GrowUpFeedsMaterialCards()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001) + ", " + Play.Card(106, 1002, 1, 2),
                    more: ", \"itemInfos\": [ { \"dataId\": 2, \"count\": 3 } ]");
                ClientMonsterCard target = user.UserMonsterCardBag.FindMonsterCard(101);
                List<ClientMonsterCard> materials = new List<ClientMonsterCard> { user.UserMonsterCardBag.FindMonsterCard(105), user.UserMonsterCardBag.FindMonsterCard(106) };
                string result = null;
                user.GrowUpMonsterCard(target, materials, new List<ItemInfo> { new ItemInfo(2, 1) }, error => result = error);
                GameHarness.StepUntil(() => result != null);

                Assert.Equal("", result);
                Assert.Equal(new ulong[] { 105, 106 }, game.Sent<MonsterCardLevelUpRequest>().Single().materialList);
                Assert.Equal(12300, (int)user.Gold);
                Assert.Null(user.UserMonsterCardBag.FindMonsterCard(105));
                Assert.Equal(2u, user.ItemBag.InventoryItems.Find(i => i.dataId == 2).count);
                Assert.Equal((2, 130), (target.Level, target.Exp));
            }
        }

        // M8: grading up takes the grade's gold, raises the grade and uses up the material.
        [Fact]
        public void GradeUpRaisesTheGradeAndUsesTheMaterial()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 1, 10));
                ClientMonsterCard target = user.UserMonsterCardBag.FindMonsterCard(101);
                string result = null;
                user.GradeupMonsterCard(target, user.UserMonsterCardBag.FindMonsterCard(105), error => result = error);
                GameHarness.StepUntil(() => result != null);

                MonsterCardGradeUpgradeRequest sent = game.Sent<MonsterCardGradeUpgradeRequest>().Single();
                Assert.Equal((101ul, 105ul), (sent.cardId, sent.material));
                Assert.Equal(2, target.Grade);
                Assert.Equal(11500, (int)user.Gold);
                Assert.Null(user.UserMonsterCardBag.FindMonsterCard(105));
            }
        }

        // M8: the grade-up button without the gold alerts and sends nothing.
        [Fact]
        public void GradeUpButtonWithoutGoldAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + ", " + Play.Card(105, 1001, 1, 10), gold: 999);
                UIMonsterCardSelectMaterialCardViewForGradeup screen = Play.Screen<UIMonsterCardSelectMaterialCardViewForGradeup>(UIType.kMonsterCardGradeUp);
                UIMonsterCardGradeupView view = screen.GetComponentInChildren<UIMonsterCardGradeupView>(true);
                view.SetTargetMonsterCard(user.UserMonsterCardBag.FindMonsterCard(101));
                view.SetMaterialMonsterCard(user.UserMonsterCardBag.FindMonsterCard(105));
                screen.OnClickGradeupMonsterCardViewGradeupButton();

                Assert.Equal(GameHarness.Str("message_notenoughgold"), GameHarness.AlertText());
                Assert.Empty(game.Sent<MonsterCardGradeUpgradeRequest>());
            }
        }

        // M9: the active skill goes up a level for the gold and materials of its current level.
        [Fact]
        public void ActiveSkillLevelUpTakesTheLevelCost()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, more: ", \"itemInfos\": [ { \"dataId\": 3, \"count\": 5 } ]");
                ClientMonsterCard card = user.UserMonsterCardBag.FindMonsterCard(102);
                string result = null;
                user.GrowupMonsterCardActiveSkill(card, error => result = error);
                GameHarness.StepUntil(() => result != null);

                Assert.Equal(102ul, game.Sent<MonsterCardActiveSkillLevelUpRequest>().Single().cardId);
                Assert.Equal(2, card.skillActive.level);
                Assert.Equal(12000, (int)user.Gold);
                Assert.Equal(4u, user.ItemBag.InventoryItems.Find(i => i.dataId == 3).count);
            }
        }

        // M10: selling takes at most five cards; the chosen ones are sold for the server's gold.
        [Fact]
        public void SellViewSellsTheSelectedCardsUpToFive()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, Play.FourCards + string.Concat(Enumerable.Range(105, 6).Select(id => ", " + Play.Card(id, 1001))));
                game.Answer("MonsterCardSellRequest", "{ \"earnedGold\": 1000 }");
                Text toast = GameHarness.Toasts();
                Play.Screen<UIMonsterCardDeck>(UIType.kMonsterCardDeck);
                UIMonsterCardSellView sell = Play.Screen<UIMonsterCardSellView>(UIType.kSellMonsterCard);
                TMonoSingleton<UIManager>.Instance.Open(UIType.kSellMonsterCard, 0, true);

                sell.OnClickSellMonsterCardOkayButton();
                Assert.Equal(GameHarness.Str("message_sellmonstercardlistdescription"), toast.text);

                for (ulong id = 105; id <= 110; id++)
                {
                    Play.Cell(sell, id).OnSelectSlot();
                }
                Assert.Equal(GameHarness.Str("message_cannotselectionmore"), toast.text);
                Assert.Equal("1,000", sell.transform.Find("m_textPrice").GetComponent<Text>().text);

                sell.OnClickSellMonsterCardOkayButton();
                GameHarness.Popup<UISellMonsterCardListPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => user.Gold != 12500);

                Assert.Equal(new ulong[] { 105, 106, 107, 108, 109 }, game.Sent<MonsterCardSellRequest>().Single().targetList.OrderBy(x => x));
                Assert.Equal(5, user.UserMonsterCardBag.MonsterCards.Count);
                Assert.Equal(13500, (int)user.Gold);
            }
        }

        // M11: a lock is kept on the card; a new profile card is told once to the listeners.
        [Fact]
        public void LockAndProfileCard()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                ClientMonsterCard card = user.UserMonsterCardBag.FindMonsterCard(103);
                List<ulong> changed = new List<ulong>();
                user.ProfileMonsterCardIdChanged += id => changed.Add(id);
                int done = 0;
                user.LockMonsterCard(card, true, error => done++);
                user.ChangeProfileMonsterCard(103, error => done++);
                GameHarness.StepUntil(() => done == 2);

                MonsterCardLockRequest locked = game.Sent<MonsterCardLockRequest>().Single();
                Assert.Equal((103ul, true), (locked.cardId, locked.isLock));
                Assert.True(card.IsLocked);
                Assert.Equal(103ul, game.Sent<UserChangeProfileMonsterCardRequest>().Single().monsterCardId);
                Assert.Equal(new ulong[] { 103 }, changed);
            }
        }

        private const string Gear = ", \"equipmentInfos\": [ { \"equipId\": 7, \"dataId\": 1 }, { \"equipId\": 8, \"dataId\": 2 } ]";

        // M12: fitting gear replaces the card's old gear, which leaves the bag.
        [Fact]
        public void EquipGearReplacesTheOldOne()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, more: Gear);
                ClientMonsterCard card = user.UserMonsterCardBag.FindMonsterCard(101);
                EquipmentItem first = user.ItemBag.FindEquipment(7);
                EquipmentItem second = user.ItemBag.FindEquipment(8);
                string result = null;
                user.UserMonsterCardBag.ReqeustEquipEquipment(card, first, error => result = error);
                GameHarness.StepUntil(() => result != null);
                result = null;
                user.UserMonsterCardBag.ReqeustEquipEquipment(card, second, error => result = error);
                GameHarness.StepUntil(() => result != null);

                EquipmentEquipRequest sent = game.Sent<EquipmentEquipRequest>().Last();
                Assert.Equal((8, 101ul), (sent.equipId, sent.monsterCardId));
                Assert.Same(second, card.Equipment);
                Assert.True(second.Equipped);
                Assert.Null(user.ItemBag.FindEquipment(7));
            }
        }

        // M12: a refused fitting reports the error and leaves the card as it was.
        [Fact]
        public void EquipGearErrorIsReported()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, more: Gear);
                game.Answer("EquipmentEquipRequest", "{ \"errorCode\": 1 }");
                ClientMonsterCard card = user.UserMonsterCardBag.FindMonsterCard(101);
                string result = null;
                user.UserMonsterCardBag.ReqeustEquipEquipment(card, user.ItemBag.FindEquipment(7), error => result = error);
                GameHarness.StepUntil(() => result != null);

                Assert.NotEqual("", result);
                Assert.Null(card.Equipment);
            }
        }

        // M13: the book offers the first-collect gems for a monster not yet collected, else the level rewards per grade.
        [Fact]
        public void BookShowsFirstCollectOrLevelRewards()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game, more: ", \"monsterCardCollectionInfos\": [ { \"dataId\": 1 } ]");
                UIMonsterCardBookDetailView view = new GameObject("book").AddComponent<UIMonsterCardBookDetailView>();
                Play.Prefab(view);
                MonsterCardDataStorage cards = TMonoSingleton<LogicDataManager>.Instance.MonsterCardDataStorage;
                Text title = view.transform.Find("m_textRewardTitle").GetComponent<Text>();

                view.SetMonsterCard(cards.MonsterCardDataDict[1002], 1);
                Assert.Equal(GameHarness.Str("static_monstergetreward"), title.text);
                Assert.Equal("10", view.transform.Find("m_textGetRewardDia").GetComponent<Text>().text);

                view.SetMonsterCard(cards.MonsterCardDataDict[1001], 1);
                Assert.Equal(GameHarness.Str("static_monsterlevelreward"), title.text);
                Assert.True(view.transform.Find("m_objectLevelReward").gameObject.activeSelf);
            }
        }
    }
}
