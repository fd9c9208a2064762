using System;
using System.Collections.Generic;
using System.Linq;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // Every test makes its own GameHarness (fresh engine, stand-in server); the engine is shared by the
    // process, so these run in the engine collection, one at a time.
    [Collection("Engine")]
    public class BattleTests
    {
        private const SlotType X = SlotType.kTreasureBox;

        // Two waves of one goblin (monster 1, 400 life) each: each takes more than one attack.
        private const string kTwoWaves = @"{""dungeonInfo"": {""instanceId"": 77, ""chapter"": 1, ""stage"": 1, ""waves"": [
            {""monsters"": {""1"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}}, {""monsters"": {""2"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}}]}}";

        // The example account of the stand-in server, with its spin board 1 equipped.
        private const string kLanding = @"{""userInfo"": {""uid"": 10001, ""nickname"": ""Tester"", ""gameCharacter"": 1, ""level"": 5, ""gold"": 12500,
            ""stamina"": 70, ""monstercardSlot"": 50, ""equipmentSlot"": 50, ""spinboard"": 9, ""dayOfWeekEnergy"": 3},
            ""characterInfos"": [{""characterId"": 1, ""dataId"": 1}],
            ""monsterCardInfos"": [{""cardId"": 101, ""dataId"": 1001, ""grade"": 1, ""level"": 1, ""skillLevel"": 1},
                {""cardId"": 102, ""dataId"": 1002, ""grade"": 1, ""level"": 1, ""skillLevel"": 1},
                {""cardId"": 103, ""dataId"": 1003, ""grade"": 1, ""level"": 1, ""skillLevel"": 1},
                {""cardId"": 104, ""dataId"": 1004, ""grade"": 1, ""level"": 1, ""skillLevel"": 1}],
            ""monsterCardDeckInfos"": [{""deckId"": 1, ""symbol"": 1, ""cardId"": 101}, {""deckId"": 1, ""symbol"": 2, ""cardId"": 102},
                {""deckId"": 1, ""symbol"": 3, ""cardId"": 103}, {""deckId"": 1, ""symbol"": 4, ""cardId"": 104}],
            ""spinboardInfos"": [{""spinboardId"": 9, ""dataId"": 1, ""level"": 1}],
            ""tutorialInfos"": [{""tutorialId"": 1, ""state"": 2}]}";

        private static UIInGame inGame()
        {
            return TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        }

        private static SlotMachineSpinResult board(params SlotType[][] wheels)
        {
            SlotMachineSpinResult result = new SlotMachineSpinResult();
            result.wheels = new Dictionary<int, WheelSpinResult>();
            for (int i = 0; i < wheels.Length; ++i)
            {
                result.wheels[i] = new WheelSpinResult { slots = wheels[i].ToList() };
            }
            return result;
        }

        private static SlotType[] w(params SlotType[] slots)
        {
            return slots;
        }

        // Runs frames (for at most a minute of real time) until done, playing the user's side as a
        // player would: spin when the spin is ready, attack when the judged spin allows it.
        private static void playUntil(Func<bool> done, bool press = true, Action<Player> watch = null)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(60);
            for (int frame = 0; !done() && DateTime.UtcNow < end; ++frame)
            {
                Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
                if (watch != null && dungeon != null && dungeon.GetUser() != null)
                {
                    watch(dungeon.GetUser());
                }
                if (press && dungeon != null && dungeon.GetUser() != null)
                {
                    BottomMenuView bottomMenu = (TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame).GetBottomMenuView();
                    if (dungeon.GetUser().GetState() == PlayerState.kEnableSpin)
                    {
                        bottomMenu.OnClickSpinButton();
                    }
                    else if (dungeon.GetUser().GetState() == PlayerState.kEnablePlay && dungeon.IsAttackEnabled())
                    {
                        bottomMenu.OnClickAttackButton();
                    }
                }
                EngineLoop.Step();
                Assert.Null(EngineLoop.LastError);
                if (frame % 20 == 0)
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
            Assert.True(done(), "not done within a minute");
        }

        // Lands the example account (spin board 1 equipped), enters a stage with two waves of one goblin
        // each through DungeonManager and plays until the result camera runs.
        private static Dungeon playBattle(GameHarness game, string enterRequest, string waves, Action enter, bool press = true, Action<Player> watch = null)
        {
            game.Answer("GameLandingUserDataRequest", kLanding);
            game.Answer(enterRequest, waves);
            game.Land();

            enter();
            playUntil(() => TMonoSingleton<RendererManager>.Instance.EventCamera == "Camera_ClearStart", press, watch);
            return TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        }

        // A day-of-week stage runs from the intro through spins,
        // pay lines, attacks and enemy turns over both waves to the victory, which sends the clear
        // request and, once it is answered, opens the result (clear camera).
        [Fact]
        public void DayBattleRunsToVictoryAndSendsTheClear()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = playBattle(game, "BattleDayOfWeekEnterRequest", kTwoWaves, () => TMonoSingleton<DungeonManager>.Instance.EnterDayDungeon(1, 1));

                Assert.Equal(PlayerState.kDayVictory, dungeon.GetUser().GetState());
                Assert.Equal(2, dungeon.Wave);
                Assert.True(dungeon.AllDamage >= 800f);
                BattleDayOfWeekClearRequest clear = game.Sent<BattleDayOfWeekClearRequest>().LastOrDefault();
                Assert.Equal(77UL, clear.instanceId);
                Assert.True(clear.isSuccess);
                Assert.Equal((uint)dungeon.CurrentSlotTurnIndex, clear.clearTurn);
                Assert.True(clear.clearTurn >= 2);
            }
        }

        // A story stage ends in the story victory, which sends DungeonClearRequest and records the
        // first clear of the stage.
        [Fact]
        public void StoryBattleVictoryRecordsTheClear()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = playBattle(game, "DungeonEnterRequest", kTwoWaves, () => TMonoSingleton<DungeonManager>.Instance.EnterNormalDungeon(1, 1));

                Assert.Equal(PlayerState.kVictory, dungeon.GetUser().GetState());
                DungeonClearRequest clear = game.Sent<DungeonClearRequest>().LastOrDefault();
                Assert.Equal(77UL, clear.instanceId);
                Assert.True(clear.isSuccess);
                Assert.NotNull(TMonoSingleton<DungeonManager>.Instance.FindStoryDungeonClearInfo(1, 1));
            }
        }

        // A field raid fights a boss (IsBoss); its victory sends the raid clear with the damage dealt
        // and the sum of the user's attack factors.
        [Fact]
        public void FieldRaidVictorySendsDamageAndMagnitudeSums()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = playBattle(game, "BattleFieldRaidEnterRequest", kTwoWaves, () => TMonoSingleton<DungeonManager>.Instance.EnterFieldRaid(5, 1, 1));

                Assert.True(dungeon.IsBoss());
                Assert.Equal(PlayerState.kRaidVictory, dungeon.GetUser().GetState());
                BattleFieldRaidClearRequest clear = game.Sent<BattleFieldRaidClearRequest>().LastOrDefault();
                Assert.True(clear.isSuccess);
                Assert.Equal((uint)dungeon.AllDamage, clear.damage);
                Assert.Equal((uint)dungeon.MagSum, clear.magSum);
                Assert.True(clear.magSum >= 800);
            }
        }

        // A week stage reports the waves cleared as its clear turn.
        [Fact]
        public void WeekBattleVictorySendsTheWavesCleared()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = playBattle(game, "BattleWeekEnterRequest", kTwoWaves, () => TMonoSingleton<DungeonManager>.Instance.EnterWeekDungeon(3, 1, 1));

                Assert.Equal(PlayerState.kWeekVictory, dungeon.GetUser().GetState());
                BattleWeekClearRequest clear = game.Sent<BattleWeekClearRequest>().LastOrDefault();
                Assert.True(clear.isSuccess);
                Assert.Equal(2U, clear.clearTurn);
            }
        }

        // With its energy and last clear loaded the game's way, an infinite run wins the floor: the
        // clear carries the turns used, the floor becomes the last clear and the ranking is the result's.
        [Fact]
        public void InfiniteRunVictoryClimbsAFloorAndTakesTheRanking()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("BattleInfiniteDataRequest", @"{""battleInfiniteInfo"": {""stamina"": 5, ""lastClearLevel"": 4, ""cumulativeUseTurn"": 10}, ""myRanking"": 30, ""rankLength"": 100}");
                game.Answer("BattleInfiniteClearRequest", @"{""ranking"": 12}");
                Dungeon dungeon = playBattle(game, "BattleInfiniteEnterRequest", kTwoWaves, () =>
                {
                    string loaded = null;
                    UserManager.Instance.RequestBattleInfiniteData(error => loaded = error);
                    GameHarness.StepUntil(() => loaded != null);
                    TMonoSingleton<DungeonManager>.Instance.EnterInifiniteDungeon();
                });

                Assert.Equal(PlayerState.kInfiniteVictory, dungeon.GetUser().GetState());
                BattleInfiniteClearRequest clear = game.Sent<BattleInfiniteClearRequest>().LastOrDefault();
                Assert.Equal(77UL, clear.instanceId);
                Assert.True(clear.isSuccess);
                Assert.Equal((uint)dungeon.CurrentSlotTurnIndex, clear.clearTurn);
                BattleInfiniteInfo info = UserManager.Instance.BattleInfiniteInfo;
                Assert.Equal(5U, info.lastClearLevel);
                Assert.Equal(clear.clearTurn, info.lastClearTurn);
                Assert.Equal(10 + clear.clearTurn, info.cumulativeUseTurn);
                Assert.Equal(4, UserManager.Instance.BattleInfiniteEnergy);
                Assert.Equal(12L, RankingManager.Instance.BattleInfiniteMyRanking);
            }
        }

        // With my guild member and raid loaded the game's way, a win on the last stage of the last
        // chapter sends waves and damage, clears the raid and spends energy for guild points.
        [Fact]
        public void GuildRaidWinOnTheLastStageClearsTheRaid()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("PlayerDataRequest", @"{""playerInfos"": [{""uid"": 10001, ""nickname"": ""Tester""}]}");
                game.Answer("GuildUserDataRequest", @"{""guildInfos"": [{""guildId"": 500, ""admin"": 10001, ""point"": 1200}],
                    ""memberInfos"": [{""uid"": 10001, ""guildId"": 500, ""memberType"": 3, ""guildPoint"": 7, ""guildRaidEnergy"": 2, ""guildRaidTimestamp"": 4102444800}]}");
                game.Answer("GuildRaidDataRequest", @"{""raidInfo"": {""chapter"": 3, ""stage"": 3, ""clearWave"": 1, ""lastWaveDamage"": 50}}");
                Dungeon dungeon = playBattle(game, "GuildRaidEnterRequest", kTwoWaves.Replace("400", "600"), () =>
                {
                    string loaded = null;
                    SocialManager.Instance.RequestRoutineGetMyGuildInformation(10001, error => SocialManager.Instance.RequestGuildRaidData(e => loaded = e));
                    GameHarness.StepUntil(() => loaded != null);
                    TMonoSingleton<DungeonManager>.Instance.EnterGuildRaidDungeon(3, 3);
                });

                Assert.Equal(PlayerState.kGuildRaidVictory, dungeon.GetUser().GetState());
                Assert.Equal(3U, game.Sent<GuildRaidEnterRequest>().LastOrDefault().stage);
                GuildRaidClearRequest clear = game.Sent<GuildRaidClearRequest>().LastOrDefault();
                Assert.Equal(77UL, clear.instanceId);
                Assert.Equal(2U, clear.clearWave);
                Assert.Equal((uint)dungeon.AllDamage, clear.allDamage);
                Assert.Equal((uint)dungeon.LastWaveDamage, clear.lastWaveDamage);
                GuildRaidInfo raid = SocialManager.Instance.MyGuildRaidInfo;
                Assert.True(raid.isClear);
                Assert.Equal(0U, raid.clearWave + raid.lastWaveDamage);
                Assert.Equal(1U, SocialManager.Instance.MyGuildMemberInfo.guildRaidEnergy);
                Assert.True(clear.allDamage >= 1200);
                Assert.Equal(7U + 5U + clear.allDamage / 1000, SocialManager.Instance.MyGuildMemberInfo.guildPoint);
            }
        }

        // A monster that hits harder than the character's life wins the first enemy turn: the
        // enemy turn ends only once its hits have landed, so the dead user never gets a turn; the story
        // defeat sends the loss, records no clear and offers to continue.
        [Fact]
        public void StoryBattleDefeatSendsTheLoss()
        {
            using (GameHarness game = new GameHarness())
            {
                // Each frame once the user's side is dead, the state the user is in: never a new turn.
                List<PlayerState> statesOfTheDead = new List<PlayerState>();
                Dungeon dungeon = playBattle(game, "DungeonEnterRequest", @"{""dungeonInfo"": {""instanceId"": 78, ""chapter"": 1, ""stage"": 1, ""waves"": [
                    {""monsters"": {""1"": {""dataId"": 1, ""atk"": 100000, ""life"": 100000}}}]}}", () => TMonoSingleton<DungeonManager>.Instance.EnterNormalDungeon(1, 1),
                    true, user => { if (user.GetCreatureGroup().IsAllDead()) statesOfTheDead.Add(user.GetState()); });

                Assert.NotEmpty(statesOfTheDead);
                Assert.All(statesOfTheDead, state => Assert.Contains(state, new[] { PlayerState.kTurnFinish, PlayerState.kDefeat }));
                Assert.Equal(PlayerState.kDefeat, dungeon.GetUser().GetState());
                GameHarness.StepUntil(() => inGame().GetInGameDefeat().gameObject.activeSelf);
                Assert.True(inGame().GetInGameDefeat().transform.Find("m_objectContinue").gameObject.activeSelf);
                Assert.True(dungeon.GetUser().GetCreatureGroup().IsAllDead());
                Assert.Equal(0, dungeon.Wave);
                DungeonClearRequest clear = game.Sent<DungeonClearRequest>().LastOrDefault();
                Assert.Equal(78UL, clear.instanceId);
                Assert.False(clear.isSuccess);
                Assert.Null(TMonoSingleton<DungeonManager>.Instance.FindStoryDungeonClearInfo(1, 1));
            }
        }

        // The battle screen shows the character's life on its bar, the enemies' bars full again when
        // the second wave comes in, and the turns until the monster attacks as it counts them down.
        [Fact]
        public void BattleScreenFollowsTheCharacterAndTheWaves()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("GameLandingUserDataRequest", kLanding);
                game.Answer("BattleDayOfWeekEnterRequest", @"{""dungeonInfo"": {""instanceId"": 77, ""chapter"": 1, ""stage"": 1, ""waves"": [
                    {""monsters"": {""1"": {""dataId"": 1, ""atk"": 30, ""life"": 3000}}}, {""monsters"": {""2"": {""dataId"": 1, ""atk"": 30, ""life"": 400}}}]}}");
                game.Land();
                TMonoSingleton<DungeonManager>.Instance.EnterDayDungeon(1, 1);
                GameHarness.StepUntil(() => TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() != null && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser() != null);
                CreatureInfoView view = inGame().GetCreatureInfoView();
                UnityEngine.UI.Slider characterBar = view.transform.Find("m_characterHealthpointBar/m_slider").GetComponent<UnityEngine.UI.Slider>();
                UnityEngine.UI.Slider enemyBar = GameHarness.Child<UnityEngine.UI.Slider>(view.GetMonsterView(), "m_sliderYellow");
                UnityEngine.UI.Text attackTurn = GameHarness.Child<UnityEngine.UI.Text>(view.GetMonsterView(), "m_textRemainAttackTurn");
                List<string> turnsShown = new List<string>();
                playUntil(() => TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() != null && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().Wave == 1,
                    true, user =>
                    {
                        Monster monster = (Monster)TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures()[0];
                        if (monster.IsDie())
                        {
                            return;
                        }
                        Assert.Equal(monster.RemainAttackTurn.ToString(), attackTurn.text);
                        if (!turnsShown.Contains(attackTurn.text))
                        {
                            turnsShown.Add(attackTurn.text);
                        }
                    });

                Creature character = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetCreatureGroup().GetCreatures()[0];
                Assert.True(character.Hp < character.MaxHp);
                Assert.Equal(character.Hp / character.MaxHp, characterBar.value, 3);
                Assert.Equal(1f, enemyBar.value);
                Assert.True(turnsShown.Count >= 2);
            }
        }

        // Lands the example account, enters a day stage of the given waves and spins once: the judged spin
        // waits for the user's attack or card.
        private static Dungeon enterAndSpin(GameHarness game, string waves = kTwoWaves)
        {
            game.Answer("GameLandingUserDataRequest", kLanding);
            game.Answer("BattleDayOfWeekEnterRequest", waves);
            game.Land();
            TMonoSingleton<DungeonManager>.Instance.EnterDayDungeon(1, 1);
            playUntil(() => TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon() != null && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser() != null
                && TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnablePlay, false, user =>
                {
                    if (user.GetState() == PlayerState.kEnableSpin)
                    {
                        inGame().GetBottomMenuView().OnClickSpinButton();
                    }
                });
            return TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
        }

        // A tap on the leader's card, once its skill is ready, opens the skill popup of the battle screen;
        // Use casts the skill (its battle description shows while it plays) and puts the card back on its cooldown;
        // the skill's buff is listed in the player's buff panel, and its text and the turn banner are hidden again.
        [Fact]
        public void TappedCardCastsItsSkillFromThePopup()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enterAndSpin(game);
                MonsterCardView cards = inGame().GetMonsterCardView();
                MonsterCardSlot leader = cards.GetMonsterSlot(0);
                Assert.Equal(5, cards.GetSlots().Count);
                leader.SetCoolTime(leader.GetMonsterCard().skillActive.valueData.cooldown);
                Assert.True(leader.IsUsable);

                cards.PointUpMonsterCard(0);
                MonsterCardSlotPopup popup = inGame().transform.Find("ActiveSkill Popup").GetComponent<MonsterCardSlotPopup>();
                Assert.True(popup.IsEnable);
                popup.OnClickUse();

                Assert.False(popup.IsEnable);
                Assert.False(leader.IsUsable);
                Assert.Equal(PlayerState.kDisablePlay, dungeon.GetUser().GetState());
                UnityEngine.UI.Text desc = GameHarness.Child<UnityEngine.UI.Text>(inGame(), "m_textPlayerSkillDesc");
                Assert.Equal(GameHarness.Str("skill_active_battle_desc_101"), desc.text);
                Assert.True(desc.gameObject.activeInHierarchy);
                GameHarness.StepUntil(() => dungeon.GetUser().GetState() == PlayerState.kEnablePlay);

                inGame().GetBuffMenuView().DisplayPlayerDescription(true);
                UnityEngine.UI.Text buff = GameHarness.Child<UnityEngine.UI.Text>(inGame().GetBuffMenuView(), "m_textBuffDescription");
                Assert.True(buff.gameObject.activeInHierarchy);
                Assert.Contains(string.Format(GameHarness.Str("skill_active_desc_101"), 10, 2), buff.text);
                Assert.False(desc.gameObject.activeInHierarchy);
                Assert.False(GameHarness.Child<UnityEngine.UI.Text>(inGame(), "m_textInformation").gameObject.activeInHierarchy);
            }
        }

        // The bow card's skill grants a free respin, which drops the judged spin and spins again in the
        // same turn; the run's clear request reports it.
        [Fact]
        public void FreeRespinSpinsAgainAndIsReportedWithTheClear()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enterAndSpin(game);
                DungeonManager dungeons = TMonoSingleton<DungeonManager>.Instance;
                MonsterCardSlot bow = inGame().GetMonsterCardView().GetMonsterSlot(2);
                bow.SetCoolTime(bow.GetMonsterCard().skillActive.valueData.cooldown);
                inGame().GetMonsterCardView().PointUpMonsterCard(2);
                inGame().transform.Find("ActiveSkill Popup").GetComponent<MonsterCardSlotPopup>().OnClickUse();
                GameHarness.StepUntil(() => dungeon.GetUser().GetState() == PlayerState.kEnablePlay);
                UnityEngine.UI.Text count = GameHarness.Child<UnityEngine.UI.Text>(inGame().GetBottomMenuView().GetGameItemView().GetItemRespin(), "m_textCount");
                Assert.Equal("1", count.text);

                inGame().GetBottomMenuView().GetGameItemView().OnClickRespinButton();

                Assert.Equal(PlayerState.kSpin, dungeon.GetUser().GetState());
                Assert.Equal(0, dungeon.CurrentSlotTurnIndex);
                Assert.True(dungeons.IsRespin);
                Assert.Equal("0", count.text);
                Assert.Equal(1, dungeons.NumberOfFreeRespinUsed);
                playUntil(() => TMonoSingleton<RendererManager>.Instance.EventCamera == "Camera_ClearStart");
                Assert.Equal(1U, game.Sent<BattleDayOfWeekClearRequest>().LastOrDefault().freeRespin);
            }
        }

        // The attack of a perfect (lucky) spin is the character's dragon attack: every living monster takes
        // its hits, and the user's turn then ends as after any attack.
        [Fact]
        public void PerfectSpinAttacksWithTheDragon()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enterAndSpin(game, @"{""dungeonInfo"": {""instanceId"": 77, ""chapter"": 1, ""stage"": 1, ""waves"": [
                    {""monsters"": {""1"": {""dataId"": 1, ""atk"": 1, ""life"": 400}, ""2"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}}]}}");
                ((SlotMachinePlayer)dungeon.GetUser()).IsPerfect = true;
                Creature character = dungeon.GetUser().GetCreatureGroup().GetCreatures()[0];
                character.AttackFactor = 500f;

                inGame().GetBottomMenuView().OnClickAttackButton();

                Assert.Equal(CreatureState.kDragonAttack, character.GetState());
                GameHarness.StepUntil(() => dungeon.GetUser().GetState() == PlayerState.kTurnFinish);
                Assert.All(dungeon.GetEnemy().GetCreatureGroup().GetCreatures(), monster => Assert.True(monster.Hp < 400f));
            }
        }

        // With the auto button on, the battle spins and attacks by itself to the victory.
        [Fact]
        public void AutoPlayRunsTheBattleWithoutInput()
        {
            using (GameHarness game = new GameHarness())
            {
                BottomMenuView.autoPlay = true;
                try
                {
                    Dungeon dungeon = playBattle(game, "BattleDayOfWeekEnterRequest", kTwoWaves, () => TMonoSingleton<DungeonManager>.Instance.EnterDayDungeon(1, 1), false);

                    Assert.Equal(PlayerState.kDayVictory, dungeon.GetUser().GetState());
                    Assert.True(game.Sent<BattleDayOfWeekClearRequest>().LastOrDefault().isSuccess);
                }
                finally
                {
                    BottomMenuView.autoPlay = false;
                }
            }
        }

        // A judge reads the pay lines of a spin: lines start on the first wheel, step to a
        // neighbouring slot, wilds count for any symbol, and lines shorter than 3 wheels do not pay.
        [Fact]
        public void PayLinesAreReadFromTheSpinResult()
        {
            using (new GameHarness())
            {
                SlotMachineNormal machine = (SlotMachineNormal)SlotMachineFactory.CreateSlotMachine(new SlotMachineInfo { slotMachineType = 1 });
                machine.ChangeResult(board(
                    w(SlotType.kHammer, X, X, SlotType.kSword),
                    w(X, SlotType.kWild, SlotType.kSword, X),
                    w(X, X, SlotType.kHammer, X),
                    w(X, X, X, X),
                    w(X, X, X, X)));

                PayLineInfo line = Assert.Single(machine.GetPayLineList());
                Assert.Equal(SlotType.kHammer, line.slotType);
                Assert.Equal(new[] { 0, 1, 2 }, line.comboArray);
                Assert.Equal(3, line.comboValue);
            }
        }

        // A line of wilds pays for every symbol until duplicates are removed.
        [Fact]
        public void WildLinePaysOnceAfterRemovingDuplicates()
        {
            using (new GameHarness())
            {
                SlotMachineNormal machine = (SlotMachineNormal)SlotMachineFactory.CreateSlotMachine(new SlotMachineInfo { slotMachineType = 1 });
                SlotType[] wilds = w(SlotType.kWild, X, X, X);
                machine.ChangeResult(board(wilds, wilds, wilds, wilds, wilds));
                Assert.Equal(4, machine.GetPayLineList().Count);

                machine.RemoveDuplicatePayLine();

                PayLineInfo line = Assert.Single(machine.GetPayLineList());
                Assert.Equal(SlotType.kHammer, line.slotType);
                Assert.Equal(5, line.comboValue);
            }
        }

        // A slot-probability buff lasts its turns, counted down at each user turn start.
        [Fact]
        public void SlotProbabilityBuffExpiresAfterItsTurns()
        {
            using (new GameHarness())
            {
                TMonoSingleton<DungeonManager>.Instance.MakeNormalDungeon();
                Dungeon dungeon = TMonoSingleton<DungeonManager>.Instance.GetCurrentDungeon();
                dungeon.AddBuff(Dungeon.DungeonBuffType.SlotProb, 2, SlotType.kWand, 50f);
                dungeon.AddBuff(Dungeon.DungeonBuffType.SlotProb, 1, SlotType.kWand, 10f);
                Assert.Equal(60f, dungeon.GetSlotProbBuff(SlotType.kWand));
                Assert.Equal(0f, dungeon.GetSlotProbBuff(SlotType.kBow));

                dungeon.CheckBuff();
                Assert.Equal(50f, dungeon.GetSlotProbBuff(SlotType.kWand));
                dungeon.CheckBuff();
                Assert.Equal(0f, dungeon.GetSlotProbBuff(SlotType.kWand));
            }
        }

        private class Side : ITurnBase
        {
            private readonly int m_order;
            public int Turns;

            public Side(int order)
            {
                m_order = order;
            }

            public int TurnOrder()
            {
                return m_order;
            }

            public void OnTurn()
            {
                Turns++;
            }

            public bool IsTurnFinish()
            {
                return true;
            }
        }

        // The user (order 1) plays first; one-more-spin skips the enemy's next turn once.
        [Fact]
        public void OneMoreSpinSkipsTheEnemyTurnOnce()
        {
            using (new GameHarness())
            {
                Side user = new Side(1);
                Side enemy = new Side(2);
                TurnController controller = new TurnController();
                controller.SetTurnBases(new List<ITurnBase> { enemy, user });

                controller.NextTurn();
                Assert.Same(user, controller.GetCurrentTurn());

                TMonoSingleton<DungeonManager>.Instance.IsTurnSkip = true;
                controller.NextTurnSkip();
                controller.NextTurn();
                Assert.Same(user, controller.GetCurrentTurn());
                Assert.Equal(0, enemy.Turns);
                Assert.False(TMonoSingleton<DungeonManager>.Instance.IsTurnSkip);

                controller.NextTurn();
                Assert.Same(enemy, controller.GetCurrentTurn());
                Assert.Equal(2, user.Turns);
            }
        }
    }
}
