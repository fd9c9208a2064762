using System;
using System.Collections.Generic;
using System.Linq;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class ExploreSpinboardTests
    {
        // An exploration as the server lists it, ending secondsLeft from now (state 1 open, 2 in progress).
        private static string explore(int id, int dataId, int slot, int state, int secondsLeft)
        {
            return $"{{ \"exploreId\": {id}, \"dataId\": {dataId}, \"slot\": {slot}, \"state\": {state}, \"expireTimstamp\": {TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + secondsLeft},"
                + " \"reward\": { \"rewardList\": [ { \"rewardType\": 1, \"amount\": 100 } ] } }";
        }

        // Lands with these explorations, opens the cave from the lobby (it asks for them) and shows its first tab.
        private static UICave openCave(GameHarness game, string cards, int cash, params string[] explores)
        {
            game.Answer("ExploreDataRequestMessage", "{ \"exploreList\": [ " + string.Join(", ", explores) + " ] }");
            Play.Land(game, cards, cash: cash);
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickCaveButton();
            UICave cave = Assert.IsType<UICave>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            GameHarness.StepUntil(() => TMonoSingleton<UserManager>.Instance.ExploreBag.ExploreList.Count == explores.Length);
            cave.Tab(0);
            return cave;
        }

        private static List<UIExplorationCell> shownCells(UICave cave)
        {
            return GameHarness.All<UIExplorationCell>(cave.transform).Where(c => c.gameObject.activeSelf).ToList();
        }

        private static string title(UIExplorationCell cell)
        {
            return cell.transform.Find("m_textTitle").GetComponent<Text>().text;
        }

        // The first tab lists its open and running explorations by data id, drops open ones past their time, and marks a finished run;
        // The view shows the explorations left of the day's count.
        [Fact]
        public void CaveListsTheTabsExplorationsAndMarksFinishedRuns()
        {
            using (GameHarness game = new GameHarness())
            {
                UICave cave = openCave(game, Play.FourCards, 300, explore(1, 2, 1, 2, -10), explore(2, 1, 2, 1, 3600), explore(3, 1, 2, 1, -10), explore(4, 1, 3, 2, 3600));
                Image[] badges = { GameHarness.Child<Image>(cave, "m_imageNewList[0]"), GameHarness.Child<Image>(cave, "m_imageNewList[1]") };

                Assert.Equal(new[] { GameHarness.Str("explore_quest_1"), GameHarness.Str("explore_quest_2") }, shownCells(cave).Select(title));
                Assert.True(badges[0].enabled);
                Assert.False(badges[1].enabled);
                Assert.Single(game.Sent<ExploreDataRequestMessage>());

                TMonoSingleton<UserManager>.Instance.ExplorationEnergy = 2;
                cave.Tab(1);
                Assert.Equal(GameHarness.Str("static_numberofexploration") + "(<color=#FFB702>2</color>/3)", GameHarness.Child<Text>(cave, "m_textExplorationTicket").text);
            }
        }

        // The list is asked for again when a level up reaches an exploration's open level, not before.
        [Fact]
        public void LevelUpToAnOpenLevelReloadsExplorations()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game, level: 6);
                user.Level = 7;
                user.Level = 9;
                GameHarness.StepUntil(() => true);
                Assert.Empty(game.Sent<ExploreDataRequestMessage>());

                user.Level = 10;
                GameHarness.StepUntil(() => game.Sent<ExploreDataRequestMessage>().Count == 1);
            }
        }

        // Auto-equip picks a card of the asked symbol and grade; starting sends it and marks it as exploring.
        [Fact]
        public void AutoEquippedTeamStartsTheExploration()
        {
            using (GameHarness game = new GameHarness())
            {
                UICave cave = openCave(game, Play.FourCards + ", " + Play.Card(105, 1002, 2), 300, explore(5, 2, 1, 1, 3600));
                UserManager user = TMonoSingleton<UserManager>.Instance;
                game.Answer("ExploreStartRequestMessage", "{ \"explore\": " + explore(5, 2, 1, 2, 7200) + " }");
                shownCells(cave)[0].OnClickStartExplorationButton();
                cave.OnClickAutoEquipButton();
                cave.OnClickStartExplorationButton();
                GameHarness.StepUntil(() => user.UserMonsterCardBag.FindMonsterCard(105).ExploreId == 5);

                ExploreStartRequestMessage sent = game.Sent<ExploreStartRequestMessage>().Single();
                Assert.Equal((5ul, 105ul, 0ul, 0ul, 0ul), (sent.exploreId, sent.member1, sent.member2, sent.member3, sent.member4));
                Assert.Equal(ExploreState.kInProgress, user.ExploreBag.ExploreList.Single().state);
            }
        }

        // With no card good enough, auto-equip says so and the start is refused.
        [Fact]
        public void StartNeedsTheQuestsMembers()
        {
            using (GameHarness game = new GameHarness())
            {
                UICave cave = openCave(game, Play.FourCards, 300, explore(5, 2, 1, 1, 3600));
                Text toast = GameHarness.Toasts();
                shownCells(cave)[0].OnClickStartExplorationButton();
                cave.OnClickAutoEquipButton();
                Assert.Equal(GameHarness.Str("message_explorationautoequipfailed"), toast.text);

                cave.OnClickStartExplorationButton();
                Assert.Equal(GameHarness.Str("message_startexplorefaileddescription1"), toast.text);
                Assert.Empty(game.Sent<ExploreStartRequestMessage>());
            }
        }

        // Collecting a finished run credits its reward, frees its cards, drops it and shows the reward view.
        [Fact]
        public void CollectingAFinishedRunFreesItsCards()
        {
            using (GameHarness game = new GameHarness())
            {
                string cards = Play.FourCards + ", { \"cardId\": 105, \"dataId\": 1002, \"grade\": 1, \"level\": 1, \"exploreId\": 6 }";
                UICave cave = openCave(game, cards, 300, explore(6, 1, 1, 2, -10));
                UserManager user = TMonoSingleton<UserManager>.Instance;
                game.Answer("ExploreFinishRequestMessage", "{ \"rewardResult\": { \"gold\": 500 } }");
                game.Answer("ExploreDataRequestMessage", "{}");
                GameObject rewardView = cave.transform.Find("m_clearRewardView").gameObject;
                Assert.False(rewardView.activeSelf);
                shownCells(cave)[0].OnClickGetRewardButton();
                GameHarness.StepUntil(() => rewardView.activeSelf);

                ExploreFinishRequestMessage sent = game.Sent<ExploreFinishRequestMessage>().Single();
                Assert.Equal((6ul, false), (sent.exploreId, sent.isCash));
                Assert.Equal(2, game.Sent<ExploreDataRequestMessage>().Count);
                Assert.Equal(13000, (int)user.Gold);
                Assert.Equal(0ul, user.UserMonsterCardBag.FindMonsterCard(105).ExploreId);
                Assert.Empty(user.ExploreBag.ExploreList);
                Assert.Empty(shownCells(cave));
            }
        }

        // Finishing now costs a cash unit per started minute left (explore_complete_cost 1): 1250 s left costs 21.
        [Fact]
        public void FinishingNowCostsCashPerStartedBlock()
        {
            using (GameHarness game = new GameHarness())
            {
                UICave cave = openCave(game, Play.FourCards, 300, explore(7, 2, 1, 2, 1250));
                UserManager user = TMonoSingleton<UserManager>.Instance;
                game.Answer("ExploreDataRequestMessage", "{}");
                shownCells(cave)[0].OnClickCompleteNowButton();
                cave.OnClickCompleteNowButton();
                GameHarness.StepUntil(() => user.Cash != 300);

                ExploreFinishRequestMessage sent = game.Sent<ExploreFinishRequestMessage>().Single();
                Assert.Equal((7ul, true), (sent.exploreId, sent.isCash));
                Assert.Equal(279, (int)user.Cash);
            }
        }

        // Without the cash an alert instead of a request.
        [Fact]
        public void FinishingNowWithoutCashAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                UICave cave = openCave(game, Play.FourCards, 20, explore(7, 2, 1, 2, 1250));
                shownCells(cave)[0].OnClickCompleteNowButton();
                cave.OnClickCompleteNowButton();

                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());
                Assert.Empty(game.Sent<ExploreFinishRequestMessage>());
            }
        }

        private const string Boards = ", \"spinboardInfos\": [ { \"spinboardId\": 11, \"dataId\": 1, \"level\": 2 }, { \"spinboardId\": 12, \"dataId\": 2, \"level\": 1 } ]";

        // Lands with these boards (and material 3) and opens the board list from the tower: one cell per board of the data.
        private static List<UISpinboardCell> boards(GameHarness game, string boardInfos, int gold, int material)
        {
            UserManager user = Play.Land(game, gold: gold, more: boardInfos + ", \"itemInfos\": [ { \"dataId\": 3, \"count\": " + material + " } ]");
            user.UserProperty.spinboard = 11;
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickTowerButton();
            ((UITower)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickChangeSpinboardButton();
            UIUserInformationView view = Assert.IsType<UIUserInformationView>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            return GameHarness.All<UISpinboardCell>(view.transform).Where(c => c.gameObject.activeSelf).ToList();
        }

        private static string[] buttons(UISpinboardCell cell)
        {
            return new[] { "m_objectLevelUpButton", "m_objectCraftButton", "m_objectEquipButton", "m_objectEquippingImage" }.Where(b => cell.transform.Find(b).gameObject.activeSelf).ToArray();
        }

        private static string name(UISpinboardCell cell)
        {
            return GameHarness.Child<Text>(cell, "m_textSpinboardName").text;
        }

        // An owned board below its top level offers level up and shows that it is equipped; another owned one offers equip.
        [Fact]
        public void SpinboardListShowsTheActionsOfEachBoard()
        {
            using (GameHarness game = new GameHarness())
            {
                List<UISpinboardCell> cells = boards(game, Boards, 12500, 10);

                Assert.Equal(new[] { "Lv.2 " + GameHarness.Str("spinboard_name_1"), "Lv.1 " + GameHarness.Str("spinboard_name_2") }, cells.Select(name));
                Assert.Equal(new[] { "m_objectLevelUpButton", "m_objectEquippingImage" }, buttons(cells[0]));
                Assert.Equal(new[] { "m_objectLevelUpButton", "m_objectEquipButton" }, buttons(cells[1]));
            }
        }

        // Levelling a board asks for its next level and redraws it; the board is stored one level up, and the level's gold
        // and materials are taken.
        [Fact]
        public void LevelUpRaisesTheBoard()
        {
            using (GameHarness game = new GameHarness())
            {
                List<UISpinboardCell> cells = boards(game, Boards, 12500, 10);
                game.Answer("SpinboardUnlockRequest", "{ \"spinboardInfo\": { \"spinboardId\": 12, \"dataId\": 2, \"level\": 2 } }");
                cells[1].OnClickLevelUpButton();
                GameHarness.StepUntil(() => name(cells[1]) == "Lv.2 " + GameHarness.Str("spinboard_name_2"));

                SpinboardUnlockRequest sent = game.Sent<SpinboardUnlockRequest>().Single();
                Assert.Equal((2u, 2u), (sent.dataId, sent.level));
                Assert.Equal(2, TMonoSingleton<UserManager>.Instance.UserSpinboardBag.FindSpinboardInfo(2).level);
                Assert.Equal((10500, 8u), (TMonoSingleton<UserManager>.Instance.Gold, TMonoSingleton<UserManager>.Instance.ItemBag.InventoryItems.Single(item => item.dataId == 3).count));
            }
        }

        // Crafting an unowned board or levelling one without the level's gold or materials is refused with a toast before any request.
        [Fact]
        public void BoardCostsItsGoldAndMaterials()
        {
            using (GameHarness game = new GameHarness())
            {
                Text toast = GameHarness.Toasts();
                List<UISpinboardCell> cells = boards(game, ", \"spinboardInfos\": [ { \"spinboardId\": 11, \"dataId\": 1, \"level\": 1 } ]", 500, 0);
                Assert.Equal(new[] { "m_objectCraftButton" }, buttons(cells[1]));
                cells[1].OnClickCraftButton();
                Assert.Equal(GameHarness.Str("message_notenoughgold"), toast.text);

                TMonoSingleton<UserManager>.Instance.Gold = 5000;
                cells[0].OnClickLevelUpButton();
                Assert.Equal(GameHarness.Str("message_notenoughmaterial"), toast.text);
                Assert.Empty(game.Sent<SpinboardUnlockRequest>());
            }
        }

        // A level whose cost is not gold tells a player short of gold and materials that the materials are short.
        [Fact]
        public void BoardCostNotInGoldToastsTheMaterials()
        {
            using (GameHarness game = new GameHarness())
            {
                List<UISpinboardCell> cells = boards(game, ", \"spinboardInfos\": [ { \"spinboardId\": 11, \"dataId\": 1, \"level\": 1 } ]", 500, 0);
                TMonoSingleton<LogicDataManager>.Instance.SpinboardDataStorage.SpinboardDataDict[1].spinboardLevelDataDict[2].cost_type = 1;
                cells[0].OnClickLevelUpButton();
                Assert.Equal(GameHarness.Str("message_notenoughmaterial"), GameHarness.Toasts().text);
            }
        }

        // The equipped board is the one the battle's slot machine is built from.
        [Fact]
        public void EquippedBoardDrivesTheSlotMachine()
        {
            using (GameHarness game = new GameHarness())
            {
                List<UISpinboardCell> cells = boards(game, Boards, 12500, 10);
                cells[1].OnClickEquipButton();
                GameHarness.StepUntil(() => buttons(cells[1]).Contains("m_objectEquippingImage"));

                UserManager user = TMonoSingleton<UserManager>.Instance;
                Assert.Equal(12ul, game.Sent<SpinboardEquipRequest>().Single().spinboardId);
                Assert.Equal(12ul, user.UserProperty.spinboard);
                Assert.Equal((2, 1), (user.GetPlayerInfo().slotmachineInfo.slotMachineId, user.GetPlayerInfo().slotmachineInfo.slotMachineLevel));
            }
        }
    }
}
