/*
 * Tests of the dungeon entry flows, driven through a GameHarness. Each test lands a fake account,
 * sometimes with an edited landing answer, and queues server answers by request name. It then
 * calls the screens' click handlers directly and steps frames until a condition holds. Finally it
 * checks the requests sent, toasts, popups and the state held by the DungeonManager and
 * UserManager singletons. Story tests reach the tower from the lobby; adventure hub tests go
 * through openHub, which prepares decks, energies and the hub's data answers before its click.
 * Each harness is disposed when its using block ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class DungeonLobbyTests
    {
        // Lands with extra fields in the landing answer (the account's clear records, decks …).
        private static UIMain land(GameHarness game, string field = null, string json = null)
        {
            // field and json go together: json is parsed only when a field is given, so a call
            // with no field lands on the unchanged landing answer.
            if (field != null)
            {
                // The edit replaces or adds the named top-level key, and it is registered before
                // LandSettled so the landing answer already carries it.
                game.EditLanding(landing => landing[field] = JsonNode.Parse(json));
            }
            // The lobby screen returned here is what openTower and openHub click on.
            return game.LandSettled();
        }

        /// <summary>
        /// A single clear record: playType 1, chapter 1, stage 1. As the only clear, it makes 1-1
        /// the last cleared stage.
        /// </summary>
        private const string ClearedStage1 = "[{\"playType\":1,\"chapter\":1,\"stage\":1,\"clearCount\":1}]";

        // The story screen, with the ten stage icons its prefab description gives.
        private static UITower openTower(UIMain main)
        {
            // The screen is fetched before the click so that Assert.Same can prove the click made
            // this very instance the current UI.
            UITower tower = (UITower)UIManager.Instance.GetUI(UIType.kTower);
            main.OnClickTowerButton();
            Assert.Same(tower, UIManager.Instance.GetCurrentUI());
            return tower;
        }

        private static GameObject joinView(UITower tower)
        {
            // Find matches a direct child by name, so the join view must sit right under the
            // tower. Its activeSelf shows whether a stage selection was accepted.
            return tower.transform.Find("m_joinView").gameObject;
        }

        // After clearing 1-1 stage 2 opens, stage 3 stays shut; Hard needs Easy 10-10.
        [Fact]
        public void StoryMapOpensTheStageAfterTheLastClearedOne()
        {
            using (GameHarness game = new GameHarness())
            {
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                Text toast = GameHarness.Toasts();
                UIStoryDungeonMap map = tower.GetDungeonMap();
                // Stage 3 is two past the last clear (1-1), so the selection is refused with a
                // toast and the join view stays hidden.
                map.Selected(3);
                Assert.Equal(GameHarness.Str("message_storybattledisablestageselected"), toast.text);
                Assert.False(joinView(tower).activeSelf);

                // Stage 2 follows the cleared 1-1 directly, so the join view opens and the map
                // hides in its place.
                map.Selected(2);
                Assert.True(joinView(tower).activeSelf);
                Assert.False(map.gameObject.activeSelf);

                // Back returns to the map before the level type is switched. Hard is refused
                // because Easy 10-10 has no clear, so the current type stays Easy.
                tower.OnClickJoinViewBackButton();
                map.OnClickLevelTypeButton((int)UIStoryDungeonMap.LevelType.Hard);
                Assert.Equal(GameHarness.Str("message_clearbeforelevelfirst"), toast.text);
                Assert.Equal(UIStoryDungeonMap.LevelType.Easy, map.GetCurrentLevelType());
            }
        }

        // A chapter needs stage 10 of the one before, a stage the one before it; Hard chapter 1 needs Easy 10-10.
        [Fact]
        public void JoiningAStoryStageNeedsThePreviousStageAndChapter()
        {
            using (GameHarness game = new GameHarness())
            {
                // Clears: playType 1 at 2-10 and 3-3, and playType 2 at 10-10. Traced: 1-1 has
                // nothing before it; 3-4 follows the cleared 3-3; 3-5 would need 3-4; 5-1 needs
                // 4-10, which has no record; chapter 101 stays shut because only the playType 2
                // record of 10-10 exists.
                land(game, "dungeonClearInfos", "[{\"playType\":1,\"chapter\":2,\"stage\":10},{\"playType\":1,\"chapter\":3,\"stage\":3},{\"playType\":2,\"chapter\":10,\"stage\":10}]");
                DungeonManager dungeons = DungeonManager.Instance;
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(1, 1));
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(3, 4));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(3, 5));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(5, 1));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(101, 1));
                // The added record reaches the manager's clear records directly, so the next check
                // sees it without landing again; chapter 101 opens once playType 1 has 10-10.
                dungeons.AddDungeonClearInfos(new DungeonClearInfo { playType = 1, chapter = 10, stage = 10 });
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(101, 1));
            }
        }

        // Repeat needs a cleared stage; an energy or defeat "end" condition stops the run with its alert.
        [Fact]
        public void RepeatNeedsAClearAndStopsOnItsConditions()
        {
            using (GameHarness game = new GameHarness())
            {
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                Text toast = GameHarness.Toasts();
                // The repeat view is nested inside the join view, so it is looked up by path.
                GameObject repeatView = tower.transform.Find("m_joinView/m_repeatJoinView").gameObject;
                tower.GetDungeonMap().Selected(2);
                // Stage 2 is open but not cleared, so repeat is refused with the same toast as a
                // clear ticket on an uncleared stage, and the repeat view stays closed.
                tower.OnClickJoinViewRepeatJoinButton();
                Assert.Equal(GameHarness.Str("message_useclearticketfailed1"), toast.text);
                Assert.False(repeatView.activeSelf);
                tower.OnClickJoinViewBackButton();
                tower.GetDungeonMap().Selected(1);
                tower.OnClickJoinViewRepeatJoinButton();
                Assert.True(repeatView.activeSelf);

                DungeonManager dungeons = DungeonManager.Instance;
                // The repeat data is set on the manager directly, and Play starts repeat mode. The
                // energy check's argument is false when energy is short; the defeat check's
                // argument is true on a defeat.
                dungeons.repeatStoryDungeonData = new RepeatStoryDungeonData { EnergyCondition = RepeatStoryDungeonCondition_Energy.Wait, DefeatCondition = RepeatStoryDungeonCondition_Defeat.Continue };
                dungeons.repeatStoryDungeonData.Play();
                // With Wait and Continue, both a shortage of energy and a defeat leave the run
                // going and raise no alert.
                dungeons.CheckRepeatStoryDungeonEnergyCondition(false);
                dungeons.CheckRepeatStoryDungeonDefeatCondition(true);
                Assert.True(dungeons.IsRepeatMode());
                Assert.Null(GameHarness.Popup<UIAlertPopup>());

                dungeons.repeatStoryDungeonData.EnergyCondition = RepeatStoryDungeonCondition_Energy.End;
                // Under End, a check that finds energy keeps the run going; only the false call
                // that follows stops it, shows the energy alert and opens the histories popup.
                dungeons.CheckRepeatStoryDungeonEnergyCondition(true);
                Assert.True(dungeons.IsRepeatMode());
                dungeons.CheckRepeatStoryDungeonEnergyCondition(false);
                Assert.False(dungeons.IsRepeatMode());
                Assert.Equal(GameHarness.Str("message_repeatenergyoption2"), GameHarness.AlertText());
                Assert.NotNull(GameHarness.Popup<UIRepeatStortDungeonHistoriesPopup>());

                // The energy alert is dismissed, and Play restarts repeat mode, because the energy
                // stop ended it.
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                dungeons.repeatStoryDungeonData.DefeatCondition = RepeatStoryDungeonCondition_Defeat.End;
                dungeons.repeatStoryDungeonData.Play();
                // Under End, one defeat stops the run and shows the defeat alert.
                dungeons.CheckRepeatStoryDungeonDefeatCondition(true);
                Assert.False(dungeons.IsRepeatMode());
                Assert.Equal(GameHarness.Str("message_repeatdefeatoption2"), GameHarness.AlertText());
            }
        }

        // A repeat run takes the stage's energy at each entry and enters again from its result; short of
        // energy with "wait" it waits in the charge popup until stamina is back, and its stop leaves for the lobby.
        [Fact]
        public void RepeatRunEntersAgainUntilStopped()
        {
            using (GameHarness game = new GameHarness())
            {
                // The landing's user is given spinboard 9, together with a spinboard record of
                // that id.
                game.EditLanding(landing => { landing["userInfo"]["spinboard"] = 9; landing["spinboardInfos"] = JsonNode.Parse("[{\"spinboardId\":9,\"dataId\":1,\"level\":1}]"); });
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                // No helper is picked on screen, yet every repeat entry sends helper 20001 from
                // this answer, as checked below.
                game.Answer("DungeonHelperRequest", "{\"helpers\":[{\"uid\":20001,\"profileMonster\":{\"cardId\":7,\"dataId\":1002,\"grade\":1,\"level\":1}}]}");
                // One enter answer serves all three entries below. An answer keeps serving
                // requests of its name until it is replaced, as the clear ticket test's second
                // answer shows.
                game.Answer("DungeonEnterRequest", "{\"dungeonInfo\":{\"instanceId\":4242,\"waves\":[{\"monsters\":{\"1\":{\"dataId\":2,\"atk\":1,\"life\":60}}}]}}");
                tower.GetDungeonMap().Selected(1);
                tower.OnClickJoinViewRepeatJoinButton();
                tower.OnClickRepeatJoinViewDoneButton();
                // Repeat done starts the first entry; StepUntil advances frames until the game
                // scene is current and a dungeon exists.
                GameHarness.StepUntil(() => SceneManager.Instance.CurrentScene == SceneType.kGame && DungeonManager.Instance.GetCurrentDungeon() != null);
                // Each entry takes 5 stamina here: 65 after this entry, 60 after the next.
                Assert.Equal(65, UserManager.Instance.Stamina);

                // Opening the result screen is what makes the repeat run enter again.
                UIManager.Instance.Open(UIType.kResult);
                GameHarness.StepUntil(() => game.Sent<DungeonEnterRequest>().Count == 2);
                DungeonEnterRequest again = game.Sent<DungeonEnterRequest>()[1];
                // The second entry repeats the first one's chapter, stage and helper.
                Assert.Equal((1U, 1U, 20001UL), (again.chapter, again.stage, again.helper));
                // 65 - 5 = 60, and the count shows the second run.
                Assert.Equal((60, 2), (UserManager.Instance.Stamina, DungeonManager.Instance.repeatStoryDungeonData.RepeatCount));

                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon() != null);
                // 3 is below the 5 an entry takes, so the next result opens the wait-for-charge
                // popup instead of sending a request.
                UserManager.Instance.Stamina = 3;
                UIManager.Instance.Open(UIType.kResult);
                GameHarness.StepUntil(() => GameHarness.Popup<UIRepeatStoryDungeonWaitForChargePopup>() != null);
                // Raising stamina to exactly 5 lets the waiting run enter; 5 - 5 leaves 0.
                UserManager.Instance.Stamina = 5;
                GameHarness.StepUntil(() => game.Sent<DungeonEnterRequest>().Count == 3);
                Assert.Equal(0, UserManager.Instance.Stamina);

                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon() != null);
                // At 0 stamina the next result waits again. Stop returns to the lobby without a
                // fourth enter request.
                UIManager.Instance.Open(UIType.kResult);
                GameHarness.StepUntil(() => GameHarness.Popup<UIRepeatStoryDungeonWaitForChargePopup>() != null);
                GameHarness.Popup<UIRepeatStoryDungeonWaitForChargePopup>().OnClickStopButton();
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIMain);
                Assert.Equal(3, game.Sent<DungeonEnterRequest>().Count);
            }
        }

        // The join view of a cleared stage sweeps it with a clear ticket: the rewards and the stage's energy at
        // once, a ticket used; an uncleared stage and a failed sweep change nothing.
        [Fact]
        public void ClearTicketSweepsAClearedStage()
        {
            using (GameHarness game = new GameHarness())
            {
                // The VIP answer gives two of the benefit that kDungeonClearTicket reads; one
                // sweep leaves one.
                game.Answer("VipDataRequest", "{\"vipInfos\":[{\"benefitType\":11,\"value\":2}]}");
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                Text toast = GameHarness.Toasts();
                // The same join view component serves every stage selection, so it is fetched
                // once.
                UIJoinStoryDungeonView stageView = joinView(tower).GetComponent<UIJoinStoryDungeonView>();
                tower.GetDungeonMap().Selected(2);
                // Stage 2 has no clear, so the ticket is refused with a toast and nothing is sent.
                stageView.OnClickClearTicketButton();
                Assert.Equal(GameHarness.Str("message_useclearticketfailed1"), toast.text);
                Assert.Empty(game.Sent<DungeonUseClearTicketRequest>());

                tower.OnClickJoinViewBackButton();
                tower.GetDungeonMap().Selected(1);
                // A successful sweep answers with a 10-gold reward.
                game.Answer("DungeonUseClearTicketRequest", "{\"rewardResults\":[{\"gold\":10}]}");
                stageView.OnClickClearTicketButton();
                GameHarness.StepUntil(() => toast.text == GameHarness.Str("message_useclearticketsucceed"));
                DungeonUseClearTicketRequest sent = Assert.Single(game.Sent<DungeonUseClearTicketRequest>());
                // One ticket is used on chapter 1, stage 1.
                Assert.Equal((1U, 1U, 1U), (sent.chapter, sent.stage, sent.count));
                // Gold goes from 12500 to 12510 with the reward, stamina drops by the stage's 5 to
                // 65, and the tickets go from 2 to 1.
                Assert.Equal((12510, 65, 1), ((int)UserManager.Instance.Gold, UserManager.Instance.Stamina, UserManager.Instance.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket)));

                // The error answer replaces the earlier one. The wait lasts until the second
                // request is sent and the indicator is off, so the failure has been handled before
                // the values are checked.
                game.Answer("DungeonUseClearTicketRequest", "{\"errorCode\":1}");
                stageView.OnClickClearTicketButton();
                GameHarness.StepUntil(() => game.Sent<DungeonUseClearTicketRequest>().Count == 2 && !UIIndicator.IsEnable());
                // A failed sweep leaves gold, stamina and tickets as they were.
                Assert.Equal((12510, 65, 1), ((int)UserManager.Instance.Gold, UserManager.Instance.Stamina, UserManager.Instance.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket)));
            }
        }

        // The helper list opens the friend card view; a refresh costs friend_card_refresh_gold only when it succeeds.
        [Fact]
        public void FriendHelperIsPickedAndARefreshCostsGold()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game);
                game.Answer("DungeonHelperRequest", "{\"helpers\":[{\"uid\":20001,\"profileMonster\":{\"cardId\":7,\"dataId\":1002,\"grade\":1,\"level\":1}}]}");
                int joined = 0;
                // The callback only counts calls; it runs when join is accepted.
                UIManager.Instance.OpenSelectFriendView(PlayType.kNormalDungeon, () => joined++);
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIFriendCardView);
                DungeonHelperRequest sent = Assert.Single(game.Sent<DungeonHelperRequest>());
                // Opening the view asks for helpers once, not as a refresh, for the normal dungeon
                // play type.
                Assert.Equal((false, (uint)PlayType.kNormalDungeon), (sent.isRefresh, sent.playType));
                UIFriendCardView view = (UIFriendCardView)UIManager.Instance.GetCurrentUI();
                Text toast = GameHarness.Toasts();
                // Join with no card chosen is refused with a toast, and the callback does not run.
                view.OnClickJoinDungeonButton();
                Assert.Equal(GameHarness.Str("message_selectfriendcard"), toast.text);

                // The slots share a parent with the template, and the last child holds the helper
                // from the answer.
                Transform slots = view.transform.Find("m_slotTemplate").parent;
                slots.GetChild(slots.childCount - 1).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
                // Selecting a slot stores that helper's card, dataId 1002, as the bag's friend
                // card.
                Assert.Equal(1002U, UserManager.Instance.UserMonsterCardBag.FriendMonsterCard.DataId);
                view.OnClickJoinDungeonButton();
                // With a card chosen, join runs the callback exactly once.
                Assert.Equal(1, joined);

                // A refresh sends a second helper request marked as a refresh and clears the
                // chosen card. The gold drop from 12500 to 12400 shows a refresh costs 100 here.
                view.OnClickRefreshButton();
                GameHarness.StepUntil(() => UserManager.Instance.UserMonsterCardBag.FriendMonsterCard == null);
                Assert.True(game.Sent<DungeonHelperRequest>()[1].isRefresh);
                Assert.Equal(12400, (int)UserManager.Instance.Gold);

                // The failed refresh also clears the chosen card, but gold stays at 12400.
                game.Answer("DungeonHelperRequest", "{\"errorCode\":1}");
                slots.GetChild(slots.childCount - 1).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
                view.OnClickRefreshButton();
                GameHarness.StepUntil(() => UserManager.Instance.UserMonsterCardBag.FriendMonsterCard == null);
                Assert.Equal(12400, (int)UserManager.Instance.Gold);
            }
        }

        // After a run with a stranger's helper card the result offers a friend request to its owner; okay sends
        // it, and the next result with that helper offers nothing.
        [Fact]
        public void ResultOffersToBefriendTheHelper()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game);
                UserMonsterCardBag bag = UserManager.Instance.UserMonsterCardBag;
                // The helper is one of the player's own deck cards, stored as the friend card with
                // owner uid 20002.
                bag.SetFriendMonsterCard(bag.GetCurrentDeckCards()[1], 20002);
                UIManager.Instance.Open(UIType.kResult);
                UIDungeonRequestFriendPopup offer = GameHarness.Popup<UIDungeonRequestFriendPopup>();
                Assert.NotNull(offer);
                Text toast = GameHarness.Toasts();
                // Okay sends a friend request to uid 20002, and a toast confirms it.
                offer.OkayButtonClicked();
                GameHarness.StepUntil(() => toast.text == GameHarness.Str("message_friendrequestsent"));
                Assert.Equal(20002UL, Assert.Single(game.Sent<FriendRequestRequest>()).friendUid);

                // The second result with the same helper raises no offer.
                UIManager.Instance.Open(UIType.kResult);
                Assert.Null(GameHarness.Popup<UIDungeonRequestFriendPopup>());
            }
        }

        // The adventure hub from the lobby's button (its screens' tutorials done), with the week's data: deck 11 and
        // the week's chapters.
        private static UIAdventureGuild openHub(GameHarness game, string weekDeckTimestamp)
        {
            game.EditLanding(landing => landing["tutorialInfos"] = JsonNode.Parse("[{\"tutorialId\":1,\"state\":2},{\"tutorialId\":18,\"state\":2}]"));
            // Decks 1 and 11 each get symbols 1 to 4 holding cards 101 to 104; for s = 1 that is
            // card 101 in symbol 1 of both decks. Only deck 11's slots carry the given
            // equipTimestamp.
            UIMain main = land(game, "monsterCardDeckInfos", "[" + string.Join(",", Enumerable.Range(1, 4).Select(s => "{\"deckId\":1,\"symbol\":" + s + ",\"cardId\":" + (100 + s) + "}," +
                "{\"deckId\":11,\"symbol\":" + s + ",\"cardId\":" + (100 + s) + ",\"equipTimestamp\":" + weekDeckTimestamp + "}")) + "]");
            // These energies are set after landing: a week energy of 2 (the week test expects 1
            // after one entry) and a day-of-week energy of 3.
            UserManager.Instance.UserProperty.battleWeekEnergy = 2;
            UserManager.Instance.UserProperty.dayOfWeekEnergy = 3;
            // Infinite stamina 3, last updated now, and a ranking list of one entry.
            game.Answer("BattleInfiniteDataRequest", "{\"battleInfiniteInfo\":{\"stamina\":3,\"lastStaminaUpdateTimestamp\":" + TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + "},\"rankingInfos\":[{\"uid\":20001,\"ranking\":1,\"score\":9}]}");
            game.Answer("BattleFieldRaidDataRequest", "{\"raidInfos\":[{\"scheduleId\":7,\"raidId\":1,\"boss\":{\"dataId\":3,\"atk\":1,\"life\":500},\"damage\":100}]}");
            // The week started one day ago, so a deck stamped now falls inside it and one stamped
            // 1000 falls before it.
            game.Answer("BattleWeekDataRequest", "{\"startDate\":" + TimeUtility.GetUnixTimestamp(DateTime.UtcNow.AddDays(-1)) + ",\"easyChapter\":1,\"hardChapter\":2}");
            // Helper 20002 is the card that joinWithTheHelper picks in the hub tests.
            game.Answer("DungeonHelperRequest", "{\"helpers\":[{\"uid\":20002,\"profileMonster\":{\"cardId\":8,\"dataId\":1003,\"grade\":1,\"level\":1}}]}");
            // The answers are queued before this click, because opening the hub sends those
            // requests.
            main.OnClickAdventureGuildButton();
            GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIAdventureGuild);
            return (UIAdventureGuild)UIManager.Instance.GetCurrentUI();
        }

        // Picks the helper in the friend card view that the mode opened and joins.
        private static void joinWithTheHelper()
        {
            // The mode's start opens the friend card view, possibly after a request, so frames are
            // stepped until it is current.
            GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIFriendCardView);
            UIFriendCardView view = (UIFriendCardView)UIManager.Instance.GetCurrentUI();
            Transform slots = view.transform.Find("m_slotTemplate").parent;
            // Picking the last slot chooses helper 20002, and join then sends the mode's enter
            // request.
            slots.GetChild(slots.childCount - 1).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
            view.OnClickJoinDungeonButton();
        }

        // The hub loads infinite, field raid and week data in turn; a week deck from before this week is emptied slot by slot.
        [Fact]
        public void AdventureHubEmptiesAWeekDeckFromAnEarlierWeek()
        {
            using (GameHarness game = new GameHarness())
            {
                openHub(game, "1000");
                // Among all requests sent, the first three whose names start with Battle must come
                // in this order.
                Assert.Equal(new[] { "BattleInfiniteDataRequest", "BattleFieldRaidDataRequest", "BattleWeekDataRequest" },
                    game.Server.Requests.Select(r => r.request.GetType().Name).Where(n => n.StartsWith("Battle")).Take(3));
                List<MonsterCardEquipRequest> unequips = game.Sent<MonsterCardEquipRequest>();
                // Every unequip targets deck 11 and sets card 0, one per slot from 1 to 4, because
                // the deck's timestamp of 1000 predates the week.
                Assert.All(unequips, u => Assert.Equal((11U, 0UL), (u.deckId, u.cardId)));
                Assert.Equal(new uint[] { 1, 2, 3, 4 }, unequips.Select(u => u.pos));
            }
        }

        // A refused unequip of the old week deck goes on to the next slot, and the hub still opens.
        [Fact]
        public void AdventureHubOpensWhenTheWeekDeckUnequipIsRefused()
        {
            using (GameHarness game = new GameHarness())
            {
                // Every unequip is answered with an error, yet all four slots are still tried.
                game.Answer("MonsterCardEquipRequest", "{\"errorCode\":1}");
                openHub(game, "1000");
                Assert.Equal(new uint[] { 1, 2, 3, 4 }, game.Sent<MonsterCardEquipRequest>().Select(u => u.pos));
            }
        }

        // The hub's hard week dungeon enters the week's hard chapter with the week deck and takes a week energy;
        // a week deck with an emptied slot is refused with the empty symbol's name.
        [Fact]
        public void WeekDungeonIsEnteredWithTheWeekDeck()
        {
            using (GameHarness game = new GameHarness())
            {
                // A timestamp of now keeps deck 11 equipped.
                UIAdventureGuild hub = openHub(game, TimeUtility.GetUnixTimestamp(DateTime.UtcNow).ToString());
                game.Answer("BattleWeekEnterRequest", "{\"dungeonInfo\":{\"instanceId\":5151,\"waves\":[{\"monsters\":{\"1\":{\"dataId\":2,\"atk\":1,\"life\":60}}}]}}");
                // Button 2 enters the week's hard chapter (2, from the week data) at stage 1. The
                // wait also covers week energy dropping from 2 to 1.
                hub.OnClickWeekDungeonButton(2);
                GameHarness.StepUntil(() => game.Sent<BattleWeekEnterRequest>().Count == 1 && UserManager.Instance.UserProperty.battleWeekEnergy == 1);
                BattleWeekEnterRequest sent = game.Sent<BattleWeekEnterRequest>()[0];
                Assert.Equal((2U, 2U, 1U), (sent.weekId, sent.chapter, sent.stage));
                // The entry switches the selected deck number to the week deck, 11.
                Assert.Equal(11, UserMonsterCardBag.m_currentSelectedDeckNumber);

                // Emptying symbol 3 of deck 11 makes the next entry fail. The toast formats the
                // empty symbol's name into the message.
                UserManager.Instance.UserMonsterCardBag.UpdateDeck(11, 3, 0);
                Text toast = GameHarness.Toasts();
                hub.OnClickWeekDungeonButton(1);
                Assert.Equal(string.Format(GameHarness.Str("message_decksymbolempty"), GameHarness.Str("static_symbol3")), toast.text);
            }
        }

        // The hub's day-of-week dungeons open on a symbol open today; a stage is entered with the helper.
        [Fact]
        public void DayOfWeekDungeonIsEnteredFromTheHub()
        {
            using (GameHarness game = new GameHarness())
            {
                UIAdventureGuild hub = openHub(game, TimeUtility.GetUnixTimestamp(DateTime.UtcNow).ToString());
                hub.OnClickDayOfWeekDungeonButton();
                UIDayOfWeekDungeonView view = Assert.IsType<UIDayOfWeekDungeonView>(UIManager.Instance.GetCurrentUI());
                // The expected chapter is the first symbol open today, where today is UTC shifted
                // by the global time_offset hours.
                DayOfWeek day = DateTime.UtcNow.AddHours(LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset).DayOfWeek;
                int symbol = DungeonManager.Instance.GetOpenedSymbolDict(day).First(pair => pair.Value).Key;

                view.OnClickStageButton(2);
                joinWithTheHelper();
                GameHarness.StepUntil(() => game.Sent<BattleDayOfWeekEnterRequest>().Count == 1);
                BattleDayOfWeekEnterRequest sent = game.Sent<BattleDayOfWeekEnterRequest>()[0];
                // The open symbol is sent as the chapter, with stage 2 and helper 20002.
                Assert.Equal(((uint)symbol, 2U, 20002UL), (sent.chapter, sent.stage, sent.helper));
            }
        }

        // The hub's field raid shows its boss; its next stage is joined with the helper for the stage's energy.
        [Fact]
        public void FieldRaidIsJoinedFromTheHub()
        {
            using (GameHarness game = new GameHarness())
            {
                UIAdventureGuild hub = openHub(game, TimeUtility.GetUnixTimestamp(DateTime.UtcNow).ToString());
                hub.OnClickFieldRaidButton(0);
                UIFieldRaidView view = Assert.IsType<UIFieldRaidView>(UIManager.Instance.GetCurrentUI());
                // The raid view shows its boss under m_transformBossParent after loading, so
                // frames are stepped until one child appears.
                GameHarness.StepUntil(() => view.transform.Find("m_transformBossParent").childCount == 1);
                view.OnClickFieldRaidViewNextButton();
                view.OnClickJoinFieldRaidViewNextButton();
                joinWithTheHelper();
                GameHarness.StepUntil(() => game.Sent<BattleFieldRaidEnterRequest>().Count == 1);
                BattleFieldRaidEnterRequest sent = game.Sent<BattleFieldRaidEnterRequest>()[0];
                // The raid's scheduleId of 7 is sent as the field raid id, with stage 1 and helper
                // 20002.
                Assert.Equal((7U, 1U, 20002UL), (sent.fieldRaidId, sent.stage, sent.helper));
                // Joining takes the stage's 5 stamina, leaving 65.
                Assert.Equal(65, UserManager.Instance.Stamina);
            }
        }

        // The hub's infinite dungeon lists the top rankers in cells (their player data asked for once), a
        // ranker's deck and the rank rewards open over it, and start enters with the helper.
        [Fact]
        public void InfiniteDungeonShowsItsRankersAndIsEntered()
        {
            using (GameHarness game = new GameHarness())
            {
                UIAdventureGuild hub = openHub(game, TimeUtility.GetUnixTimestamp(DateTime.UtcNow).ToString());
                game.Answer("BattleInfiniteRankingRequest", "{\"rankingInfos\":[{\"uid\":20001,\"ranking\":1,\"score\":9},{\"uid\":10001,\"ranking\":2,\"score\":4}]}");
                game.Answer("PlayerDataRequest", "{\"playerInfos\":[{\"uid\":20001,\"nickname\":\"Rival\",\"level\":9,\"currentDeckId\":1,\"monsterCardInfos\":[{\"cardId\":7,\"dataId\":1002,\"grade\":1,\"level\":3},{\"cardId\":8,\"dataId\":1003,\"grade\":1,\"level\":3}],"
                    + "\"monsterCardDeckInfos\":[{\"deckId\":1,\"symbol\":2,\"cardId\":8},{\"deckId\":1,\"symbol\":1,\"cardId\":7}]},{\"uid\":10001,\"nickname\":\"Tester\",\"level\":5}]}");
                hub.OnClickInfiniteDungeonButton();
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIInfiniteDungeonView);
                UIInfiniteDungeonView view = (UIInfiniteDungeonView)UIManager.Instance.GetCurrentUI();
                // Both rankers' player data is asked for in one request, in ranking order.
                Assert.Equal(new List<ulong> { 20001, 10001 }, Assert.Single(game.Sent<PlayerDataRequest>()).playerList);
                List<UIInfiniteDungeonRankCell> cells = GameHarness.All<UIInfiniteDungeonRankCell>(view.transform).ToList();
                Assert.Equal(2, cells.Count);
                Assert.Contains("Rival", GameHarness.Child<Text>(cells[0], "m_textNickname").text);
                // The player's own ranking, 2, is the one the answer gives for uid 10001.
                Assert.Equal("2", GameHarness.Child<Text>(view, "m_textMyRanking").text);

                cells[0].OnClickCell();
                Transform deck = view.transform.Find("m_deckViewer");
                Assert.True(deck.gameObject.activeSelf);
                // The deck viewer orders cards by symbol, not by answer order: symbol 1 holds card
                // 7 (dataId 1002) and symbol 2 holds card 8 (dataId 1003).
                Assert.Equal(new uint[] { 1002, 1003 }, GameHarness.All<UIMonsterCardSlot>(deck).Take(2).Select(slot => slot.GetCurrentMonsterCard().DataId));
                view.OnClickRewardInformationButton();
                // The reward viewer's grade line [2] reads the high rank label plus " 10%".
                Assert.Equal(GameHarness.Str("static_highrank") + " 10%", GameHarness.All<Text>(view.transform.Find("m_rewardInformationViewer")).First(t => t.name == "m_textListGradeLine[2]").text);

                view.OnClickStartButton();
                joinWithTheHelper();
                GameHarness.StepUntil(() => game.Sent<BattleInfiniteEnterRequest>().Count == 1);
                // Start enters with the helper that joinWithTheHelper picked.
                Assert.Equal(20002UL, game.Sent<BattleInfiniteEnterRequest>()[0].helper);
            }
        }
        // Without infinite energy a VIP entry is used in its place (VipBenefitUseRequest, one fewer left) and the
        // helper pick follows; with neither, start is refused.
        [Fact]
        public void VipEntryStandsInForMissingInfiniteEnergy()
        {
            using (GameHarness game = new GameHarness())
            {
                // The VIP answer gives one of the benefit type that kInfiniteDungeon reads.
                game.Answer("VipDataRequest", "{\"grade\":1,\"vipInfos\":[{\"benefitType\":2,\"value\":1}]}");
                UIAdventureGuild hub = openHub(game, TimeUtility.GetUnixTimestamp(DateTime.UtcNow).ToString());
                // Infinite stamina is zeroed after the hub loads its data, so start must fall back
                // on the VIP entry.
                UserManager.Instance.BattleInfiniteInfo.stamina = 0;
                game.Answer("BattleInfiniteRankingRequest", "{\"rankingInfos\":[{\"uid\":10001,\"ranking\":1,\"score\":4}]}");
                game.Answer("PlayerDataRequest", "{\"playerInfos\":[{\"uid\":10001,\"nickname\":\"Tester\",\"level\":5}]}");
                hub.OnClickInfiniteDungeonButton();
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIInfiniteDungeonView);
                UIInfiniteDungeonView view = (UIInfiniteDungeonView)UIManager.Instance.GetCurrentUI();
                GameHarness.Wait();

                view.OnClickStartButton();
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIFriendCardView);
                // The VIP entry is used with benefit type 2, leaving 0, before the helper pick
                // opens.
                Assert.Equal(2U, Assert.Single(game.Sent<VipBenefitUseRequest>()).benefitType);
                Assert.Equal(0, UserManager.Instance.VipBag.GetBenefitValue(VipBenefitType.kInfiniteDungeon));

                // Back leaves the friend view without joining. With neither energy nor VIP entries
                // left, the next start is refused with a toast and sends no second VIP request.
                UIManager.Instance.OnBackPressed();
                view.OnClickStartButton();
                Assert.Equal(GameHarness.Str("message_notenoughenergy"), GameHarness.Toasts().text);
                Assert.Single(game.Sent<VipBenefitUseRequest>());
            }
        }
    }
}
