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
            if (field != null)
            {
                game.EditLanding(landing => landing[field] = JsonNode.Parse(json));
            }
            return game.LandSettled();
        }

        private const string ClearedStage1 = "[{\"playType\":1,\"chapter\":1,\"stage\":1,\"clearCount\":1}]";

        // The story screen, with the ten stage icons its prefab description gives.
        private static UITower openTower(UIMain main)
        {
            UITower tower = (UITower)UIManager.Instance.GetUI(UIType.kTower);
            main.OnClickTowerButton();
            Assert.Same(tower, UIManager.Instance.GetCurrentUI());
            return tower;
        }

        private static GameObject joinView(UITower tower)
        {
            return tower.transform.Find("m_joinView").gameObject;
        }

        // D1: after clearing 1-1 stage 2 opens, stage 3 stays shut; Hard needs Easy 10-10.
        [Fact]
        public void StoryMapOpensTheStageAfterTheLastClearedOne()
        {
            using (GameHarness game = new GameHarness())
            {
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                Text toast = GameHarness.Toasts();
                UIStoryDungeonMap map = tower.GetDungeonMap();
                map.Selected(3);
                Assert.Equal(GameHarness.Str("message_storybattledisablestageselected"), toast.text);
                Assert.False(joinView(tower).activeSelf);

                map.Selected(2);
                Assert.True(joinView(tower).activeSelf);
                Assert.False(map.gameObject.activeSelf);

                tower.OnClickJoinViewBackButton();
                map.OnClickLevelTypeButton((int)UIStoryDungeonMap.LevelType.Hard);
                Assert.Equal(GameHarness.Str("message_clearbeforelevelfirst"), toast.text);
                Assert.Equal(UIStoryDungeonMap.LevelType.Easy, map.GetCurrentLevelType());
            }
        }

        // D1: a chapter needs stage 10 of the one before, a stage the one before it; Hard chapter 1 needs Easy 10-10.
        [Fact]
        public void JoiningAStoryStageNeedsThePreviousStageAndChapter()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game, "dungeonClearInfos", "[{\"playType\":1,\"chapter\":2,\"stage\":10},{\"playType\":1,\"chapter\":3,\"stage\":3},{\"playType\":2,\"chapter\":10,\"stage\":10}]");
                DungeonManager dungeons = DungeonManager.Instance;
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(1, 1));
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(3, 4));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(3, 5));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(5, 1));
                Assert.False(dungeons.CheckAllowJoinStoryDungeon(101, 1));
                dungeons.AddDungeonClearInfos(new DungeonClearInfo { playType = 1, chapter = 10, stage = 10 });
                Assert.True(dungeons.CheckAllowJoinStoryDungeon(101, 1));
            }
        }

        // D3: repeat needs a cleared stage; an energy or defeat "end" condition stops the run with its alert.
        [Fact]
        public void RepeatNeedsAClearAndStopsOnItsConditions()
        {
            using (GameHarness game = new GameHarness())
            {
                UITower tower = openTower(land(game, "dungeonClearInfos", ClearedStage1));
                Text toast = GameHarness.Toasts();
                GameObject repeatView = tower.transform.Find("m_joinView/m_repeatJoinView").gameObject;
                tower.GetDungeonMap().Selected(2);
                tower.OnClickJoinViewRepeatJoinButton();
                Assert.Equal(GameHarness.Str("message_useclearticketfailed1"), toast.text);
                Assert.False(repeatView.activeSelf);
                tower.OnClickJoinViewBackButton();
                tower.GetDungeonMap().Selected(1);
                tower.OnClickJoinViewRepeatJoinButton();
                Assert.True(repeatView.activeSelf);

                DungeonManager dungeons = DungeonManager.Instance;
                dungeons.repeatStoryDungeonData = new RepeatStoryDungeonData { EnergyCondition = RepeatStoryDungeonCondition_Energy.Wait, DefeatCondition = RepeatStoryDungeonCondition_Defeat.Continue };
                dungeons.repeatStoryDungeonData.Play();
                dungeons.CheckRepeatStoryDungeonEnergyCondition(false);
                dungeons.CheckRepeatStoryDungeonDefeatCondition(true);
                Assert.True(dungeons.IsRepeatMode());
                Assert.Null(GameHarness.Popup<UIAlertPopup>());

                dungeons.repeatStoryDungeonData.EnergyCondition = RepeatStoryDungeonCondition_Energy.End;
                dungeons.CheckRepeatStoryDungeonEnergyCondition(true);
                Assert.True(dungeons.IsRepeatMode());
                dungeons.CheckRepeatStoryDungeonEnergyCondition(false);
                Assert.False(dungeons.IsRepeatMode());
                Assert.Equal(GameHarness.Str("message_repeatenergyoption2"), GameHarness.AlertText());
                Assert.NotNull(GameHarness.Popup<UIRepeatStortDungeonHistoriesPopup>());

                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                dungeons.repeatStoryDungeonData.DefeatCondition = RepeatStoryDungeonCondition_Defeat.End;
                dungeons.repeatStoryDungeonData.Play();
                dungeons.CheckRepeatStoryDungeonDefeatCondition(true);
                Assert.False(dungeons.IsRepeatMode());
                Assert.Equal(GameHarness.Str("message_repeatdefeatoption2"), GameHarness.AlertText());
            }
        }

        // D4: each sweep's reward is added before the callback; a failure reports the error and no rewards.
        [Fact]
        public void ClearTicketsGiveEachRunsReward()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game);
                game.Answer("DungeonUseClearTicketRequest", "{\"rewardResults\":[{\"gold\":10},{\"gold\":10},{\"gold\":10}]}");
                string error = null;
                List<RewardResultInfo> rewards = null;
                DungeonManager.Instance.RequestUseClearTicket(1, 2, 3, (e, r) => { error = e; rewards = r; });
                GameHarness.StepUntil(() => error != null);
                DungeonUseClearTicketRequest sent = Assert.Single(game.Sent<DungeonUseClearTicketRequest>());
                Assert.Equal((1U, 2U, 3U), (sent.chapter, sent.stage, sent.count));
                Assert.Equal(("", 3), (error, rewards.Count));
                Assert.Equal(12530, (int)UserManager.Instance.Gold);

                game.Answer("DungeonUseClearTicketRequest", "{\"errorCode\":1}");
                error = null;
                DungeonManager.Instance.RequestUseClearTicket(1, 2, 3, (e, r) => { error = e; rewards = r; });
                GameHarness.StepUntil(() => error != null);
                Assert.Equal(("ServerError", null), (error, rewards));
                Assert.Equal(12530, (int)UserManager.Instance.Gold);
            }
        }

        // D5: the helper list opens the friend card view; a refresh costs friend_card_refresh_gold only when it succeeds.
        [Fact]
        public void FriendHelperIsPickedAndARefreshCostsGold()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game);
                game.Answer("DungeonHelperRequest", "{\"helpers\":[{\"uid\":20001,\"profileMonster\":{\"cardId\":7,\"dataId\":1002,\"grade\":1,\"level\":1}}]}");
                int joined = 0;
                UIManager.Instance.OpenSelectFriendView(PlayType.kNormalDungeon, () => joined++);
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIFriendCardView);
                DungeonHelperRequest sent = Assert.Single(game.Sent<DungeonHelperRequest>());
                Assert.Equal((false, (uint)PlayType.kNormalDungeon), (sent.isRefresh, sent.playType));
                UIFriendCardView view = (UIFriendCardView)UIManager.Instance.GetCurrentUI();
                Text toast = GameHarness.Toasts();
                view.OnClickJoinDungeonButton();
                Assert.Equal(GameHarness.Str("message_selectfriendcard"), toast.text);

                Transform slots = view.transform.Find("m_slotTemplate").parent;
                slots.GetChild(slots.childCount - 1).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
                Assert.Equal(1002U, UserManager.Instance.UserMonsterCardBag.FriendMonsterCard.DataId);
                view.OnClickJoinDungeonButton();
                Assert.Equal(1, joined);

                view.OnClickRefreshButton();
                GameHarness.StepUntil(() => UserManager.Instance.UserMonsterCardBag.FriendMonsterCard == null);
                Assert.True(game.Sent<DungeonHelperRequest>()[1].isRefresh);
                Assert.Equal(12400, (int)UserManager.Instance.Gold);

                game.Answer("DungeonHelperRequest", "{\"errorCode\":1}");
                slots.GetChild(slots.childCount - 1).GetComponent<UIMonsterCardSlot>().OnSelectSlot();
                view.OnClickRefreshButton();
                GameHarness.StepUntil(() => UserManager.Instance.UserMonsterCardBag.FriendMonsterCard == null);
                Assert.Equal(12400, (int)UserManager.Instance.Gold);
            }
        }

        // D7: the hub loads infinite, field raid and week data in turn; a week deck from before this week is emptied slot by slot.
        [Fact]
        public void AdventureHubEmptiesAWeekDeckFromAnEarlierWeek()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game, "monsterCardDeckInfos", "[" + string.Join(",", Enumerable.Range(1, 4).Select(s => "{\"deckId\":1,\"symbol\":" + s + ",\"cardId\":" + (100 + s) + "}," +
                    "{\"deckId\":11,\"symbol\":" + s + ",\"cardId\":" + (100 + s) + ",\"equipTimestamp\":1000}")) + "]");
                game.Answer("BattleInfiniteDataRequest", "{\"battleInfiniteInfo\":{\"lastClearLevel\":1}}");
                game.Answer("BattleWeekDataRequest", "{\"startDate\":" + TimeUtility.GetUnixTimestamp(DateTime.UtcNow.AddDays(-1)) + "}");
                UIManager.Instance.OpenAdventureGuild(null);
                GameHarness.StepUntil(() => game.Sent<MonsterCardEquipRequest>().Count == 4);
                Assert.Equal(new[] { "BattleInfiniteDataRequest", "BattleFieldRaidDataRequest", "BattleWeekDataRequest" },
                    game.Server.Requests.Select(r => r.request.GetType().Name).Where(n => n.StartsWith("Battle")).Take(3));
                List<MonsterCardEquipRequest> unequips = game.Sent<MonsterCardEquipRequest>();
                Assert.All(unequips, u => Assert.Equal((11U, 0UL), (u.deckId, u.cardId)));
                Assert.Equal(new uint[] { 1, 2, 3, 4 }, unequips.Select(u => u.pos));
            }
        }
    }
}
