using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    [Collection("Engine")]
    public class BattleRulesTests
    {
        private static DungeonManager dungeons { get { return TMonoSingleton<DungeonManager>.Instance; } }

        // Lands the example account with its spin board equipped, enters a day stage of one wave with the given
        // monsters (JSON of the wave's "monsters") and runs frames until the first spin waits for the user.
        private static Dungeon enter(GameHarness game, string monsters)
        {
            land(game);
            game.Answer("BattleDayOfWeekEnterRequest", @"{""dungeonInfo"": {""instanceId"": 78, ""chapter"": 1, ""stage"": 1, ""waves"": [{""monsters"": " + monsters + "}]}}");
            game.Land();
            dungeons.EnterDayDungeon(1, 1);
            GameHarness.StepUntil(() => dungeons.GetCurrentDungeon() != null && dungeons.GetCurrentDungeon().GetUser() != null
                && dungeons.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnableSpin);
            return dungeons.GetCurrentDungeon();
        }

        private static void land(GameHarness game)
        {
            game.EditLanding(landing =>
            {
                landing["userInfo"]["spinboard"] = 9;
                landing["spinboardInfos"] = JsonNode.Parse(@"[{""spinboardId"": 9, ""dataId"": 1, ""level"": 1}]");
            });
        }

        private static UIInGame inGame()
        {
            return TMonoSingleton<UIManager>.Instance.GetUI(UIType.kInGame) as UIInGame;
        }

        private static Creature character(Dungeon dungeon)
        {
            return dungeon.GetUser().GetCreatureGroup().GetCreatures().First(c => c.GetCreatureType() == CreatureType.kCharacter);
        }

        // With every enemy already dead the dragon attack hits nothing and just shows the attack turns again.
        [Fact]
        public void DragonAttackWithoutLivingEnemiesStops()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 1, ""atk"": 1, ""life"": 30}}");
                Creature dragon = character(dungeon);
                hit(dragon, dungeon.GetEnemy().GetCreatureGroup().GetCreatures()[0], 100f);
                float damage = dungeon.AllDamage;
                GameObject attackTurn = GameObject.Find("m_objectAttackTurn");
                attackTurn.SetActive(false);

                dragon.ChangeState(CreatureState.kDragonAttack);
                EngineLoop.Step(120);

                Assert.Equal(damage, dungeon.AllDamage);
                Assert.True(attackTurn.activeSelf);
            }
        }

        // One hit through the game's attack batch: sound, damage, kill check.
        private static void hit(Creature attacker, Creature target, float skillDamage, bool dead = true)
        {
            TMonoSingleton<ProcessManager>.Instance.StartProcess(CreatureBatchProcessHelper.GenerateAttackSet(attacker, target, dead, EffectType.None, skillDamage), null);
            EngineLoop.Step(2);
        }

        private static T lastRequest<T>(GameHarness game)
        {
            lock (game.Server.Requests)
            {
                return game.Server.Requests.Select(r => r.request).OfType<T>().LastOrDefault();
            }
        }

        // The dragon attack shares the attack factor over the living monsters in order (30, 50, then the
        // rest 20), as ten hits of a tenth plus one: the first two die, the last keeps 80 - 10 x 3.
        [Fact]
        public void DragonAttackSpreadsTheFactorOverTheLivingEnemies()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 1, ""atk"": 1, ""life"": 30}, ""2"": {""dataId"": 1, ""atk"": 1, ""life"": 50},
                    ""3"": {""dataId"": 1, ""atk"": 1, ""life"": 80}}");
                Creature dragon = character(dungeon);
                dragon.AttackFactor = 100f;

                dragon.ChangeState(CreatureState.kDragonAttack);
                EngineLoop.Step(120);

                Creature[] monsters = dungeon.GetEnemy().GetCreatureGroup().GetCreatures().OrderBy(c => c.pos).ToArray();
                Assert.True(monsters[0].IsDie());
                Assert.True(monsters[1].IsDie());
                Assert.Equal(50f, monsters[2].Hp);
                Assert.Equal(32f + 54f + 30f, dungeon.AllDamage);
            }
        }

        // A monster hits the character for 150% of its attack less the character's defence (def 1000 takes
        // 37% off: 100 x 1.5 x 0.63) less 20% of the defence of each usable deck card whose passive (301: 20%
        // against type 3) fits the attacker; the character's hit on a monster with 20% reflect sends 60 back.
        [Fact]
        public void HitsGoThroughDefenceAndReflect()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 3, ""atk"": 100, ""life"": 400}}");
                Creature player = character(dungeon);
                Monster monster = (Monster)dungeon.GetEnemy().GetCreatureGroup().GetCreatures()[0];
                player.Dodge = 0f;
                player.DefenseFactor = 1000f;
                List<ClientMonsterCard> deck = UserManager.Instance.UserMonsterCardBag.GetCurrentDeckCards();
                deck[0].skillPassive = new SkillPassive(301);
                deck[1].skillPassive = new SkillPassive(301);
                deck[1].CanNotUseCard = true;

                hit(monster, player, 150f);
                Assert.Equal(player.MaxHp - (94.5f - 0.2f * deck[0].Defence), player.Hp, 3);
                Assert.Equal(CreatureState.kDamaged, player.GetState());

                float before = player.Hp;
                monster.AddBuff(2, Monster.MonsterBuffType.Reflect, 0.2f, true);
                hit(player, monster, 300f);
                Assert.Equal(100f, monster.Hp);
                Assert.Equal(before - 60f, player.Hp, 3);
                Assert.Equal(300f, dungeon.AllDamage);
            }
        }

        // A sure dodge takes nothing; a hit that may not kill leaves 1 HP; a queued auto-revive turns a
        // lethal hit into a heal of its share of the life; a heal at full life is nothing; revive caps at 100;
        // defence cuts at most 90% and never below 1.
        [Fact]
        public void HealthAndDefenceLimits()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 1, ""atk"": 100000, ""life"": 400}}");
                Creature player = character(dungeon);
                Creature monster = dungeon.GetEnemy().GetCreatureGroup().GetCreatures()[0];

                player.Dodge = 100f;
                hit(monster, player, 100f);
                Assert.Equal(player.MaxHp, player.Hp);

                hit(player, monster, 1000f, false);
                Assert.Equal(1f, monster.Hp);
                Assert.False(monster.IsDie());

                monster.SetAutoReviveHealthPointPercent(0.5f);
                hit(player, monster, 1000f);
                Assert.False(monster.IsDie());
                Assert.Equal(200f, monster.Hp);
                hit(player, monster, 1000f);
                Assert.True(monster.IsDie());

                int heals = 0;
                player.HPChanged += hp => heals++;
                Assert.Equal(0f, player.Recover(50f));
                Assert.Equal(0, heals);
                player.UpdateRevive(150);
                Assert.Equal(100, player.Revive);

                player.DefenseFactor = 1e9f;
                Assert.Equal(10f, player.DecreaseDefence(100f), 3);
                player.DefenseFactor = 0f;
                Assert.Equal(100f, player.DecreaseDefence(100f));
                Assert.Equal(1f, player.DecreaseDefence(-5f));
            }
        }

        // A killed monster (3: the dragon, with its own die sound) goes dying, then dead and hidden after its
        // clip. The character's bar on the battle screen follows its life and frees itself when disabled; a killed
        // character stays in sight.
        [Fact]
        public void KilledMonsterDiesAndTheCharacterBarFollows()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 3, ""atk"": 1, ""life"": 400}, ""2"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}");
                Creature player = character(dungeon);
                Creature monster = dungeon.GetEnemy().GetCreatureGroup().GetCreatures().First(c => c.pos == 1);
                UIHealthpointBar bar = inGame().GetCreatureInfoView().transform.Find("m_characterHealthpointBar").GetComponent<UIHealthpointBar>();
                UnityEngine.UI.Slider slider = GameHarness.Child<UnityEngine.UI.Slider>(bar, "m_slider");
                Assert.False(bar.isReusable());
                Assert.Equal(1f, slider.value);

                hit(player, monster, 500f);
                Assert.Equal(CreatureState.kDying, monster.GetState());
                GameHarness.StepUntil(() => monster.GetState() == CreatureState.kDie);
                Assert.False(monster.GetRenderer().GetRootObject().activeSelf);
                Assert.False(dungeon.GetEnemy().GetCreatureGroup().IsAllDead());

                player.Dodge = 0f;
                hit(monster, player, player.MaxHp * 0.25f / 1.5f);
                Assert.Equal(player.Hp / player.MaxHp, slider.value, 3);
                Assert.True(slider.value < 1f);
                Assert.Equal(CreatureState.kDamaged, player.GetState());

                hit(monster, player, 100000f);
                Assert.Equal(0f, slider.value);
                Assert.True(player.IsDie());
                Assert.Equal(CreatureState.kDying, player.GetState());
                Assert.True(player.GetRenderer().GetRootObject().activeSelf);

                bar.gameObject.SetActive(false);
                Assert.True(bar.isReusable());
                player.RefillHp();
                Assert.Equal(0f, slider.value);
            }
        }

        // The tutorial battle enters chapter 1001 without asking the server and starts the tutorial, even after
        // another stage was entered. With a slot story, its reels
        // highlight the scripted slots (story 1, turn 0: 1, 2, 3, 1, 2) wherever the chase would go.
        [Fact]
        public void TutorialBattleStartsWithoutTheServer()
        {
            using (GameHarness game = new GameHarness())
            {
                enter(game, @"{""1"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}");
                dungeons.EnterTutorial();
                GameHarness.StepUntil(() => TMonoSingleton<TutorialManager>.Instance.GetCurrentTutorial() == TutorialType.kTutorial);

                dungeons.GetCurrentDungeonID(out int chapter, out int stage);
                Assert.Equal(1001, chapter);
                Assert.Equal(1, stage);
                lock (game.Server.Requests)
                {
                    Assert.Single(game.Server.Requests, r => r.request is BattleDayOfWeekEnterRequest || r.request is DungeonEnterRequest);
                }

                LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict[(int)TutorialType.kTutorial].slot_story = 1;
                GameHarness.StepUntil(() => dungeons.GetCurrentDungeon().GetUser() != null && dungeons.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnableSpin);
                SlotMachinePlayer user = (SlotMachinePlayer)dungeons.GetCurrentDungeon().GetUser();
                for (int wheel = 0; wheel < 5; ++wheel)
                {
                    user.SetCurrentWheelIndex(wheel);
                    user.MakeSlotIndex(wheel == 0);
                }
                Assert.Equal(new[] { 0, 1, 2, 0, 1 }, user.GetEventSlotIndexList());
            }
        }

        // A battle that another replaces, and the one left running when the engine quits, are disposed on the main thread,
        // so their players' finalizers, which run on the GC's thread, make no engine objects behind a later test's back.
        [Fact]
        public void BattlesLeftBehindAreDisposedOnTheMainThread()
        {
            playTwoBattlesAndQuit();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Null(GameObject.Find("LayerSortingManager"));
            EngineLoop.Reset();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void playTwoBattlesAndQuit()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon first = enter(game, @"{""1"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}");
                dungeons.EnterTutorial();
                GameHarness.StepUntil(() => dungeons.GetCurrentDungeon() != first && dungeons.GetCurrentDungeon() != null
                    && dungeons.GetCurrentDungeon().GetUser() != null);
            }
        }

        // A monster's skill pattern (the strong attack 10101 that SetForceSuddenAttackPattern reserves)
        // shows the skill's name over the battle before its hit lands; the end of the enemy turn hides it.
        [Fact]
        public void MonsterSkillShowsItsNameBeforeTheHit()
        {
            using (GameHarness game = new GameHarness())
            {
                Dungeon dungeon = enter(game, @"{""1"": {""dataId"": 1, ""atk"": 10, ""life"": 100000}}");
                Monster monster = (Monster)dungeon.GetEnemy().GetCreatureGroup().GetCreatures()[0];
                monster.SetForceSuddenAttackPattern();
                Creature player = character(dungeon);
                player.Dodge = 0f;
                GameObject description = inGame().transform.Find("m_objectEnemySkillDesc").gameObject;
                UnityEngine.UI.Text name = GameHarness.Child<UnityEngine.UI.Text>(inGame(), "m_textEnemySkillDesc");
                float hpWhenShown = -1f;

                GameHarness.StepUntil(() =>
                {
                    Player user = dungeon.GetUser();
                    if (hpWhenShown < 0f && description.activeSelf)
                    {
                        hpWhenShown = player.Hp;
                    }
                    if (hpWhenShown >= 0f && user.GetState() == PlayerState.kEnableSpin)
                    {
                        return true;
                    }
                    if (user.GetState() == PlayerState.kEnableSpin)
                    {
                        inGame().GetBottomMenuView().OnClickSpinButton();
                    }
                    if (user.GetState() == PlayerState.kEnablePlay && dungeon.IsAttackEnabled())
                    {
                        inGame().GetBottomMenuView().OnClickAttackButton();
                    }
                    return false;
                });

                Assert.Equal("강공격", name.text);
                Assert.Equal(player.MaxHp, hpWhenShown);
                Assert.True(player.Hp < player.MaxHp);
                Assert.False(description.activeSelf);
            }
        }

        // After a story loss the defeat panel offers to continue; on the VIP benefit the continue sends the
        // flag and the run's instance, spends the benefit, and the battle goes on with the character's life full.
        [Fact]
        public void ContinueFromTheDefeatPanelGoesOnWithTheBattle()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("VipDataRequest", @"{""vipInfos"": [{""benefitType"": 13, ""value"": 1}]}");
                game.Answer("DungeonEnterRequest", @"{""dungeonInfo"": {""instanceId"": 79, ""chapter"": 1, ""stage"": 1, ""waves"": [
                    {""monsters"": {""1"": {""dataId"": 1, ""atk"": 100000, ""life"": 100000}}}]}}");
                land(game);
                game.Land();
                dungeons.EnterNormalDungeon(1, 1);
                UIInGameDefeat panel = null;
                GameHarness.StepUntil(() =>
                {
                    Player user = dungeons.GetCurrentDungeon() == null ? null : dungeons.GetCurrentDungeon().GetUser();
                    if (user != null && user.GetState() == PlayerState.kEnableSpin)
                    {
                        inGame().GetBottomMenuView().OnClickSpinButton();
                    }
                    if (user != null && user.GetState() == PlayerState.kEnablePlay && dungeons.GetCurrentDungeon().IsAttackEnabled())
                    {
                        inGame().GetBottomMenuView().OnClickAttackButton();
                    }
                    panel = inGame() == null ? null : inGame().GetInGameDefeat();
                    return panel != null && panel.gameObject.activeSelf;
                });
                Assert.False(lastRequest<DungeonClearRequest>(game).isSuccess);

                panel.OnClickContinueButton();
                GameHarness.StepUntil(() => dungeons.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnableSpin);

                DungeonContinueRequest request = lastRequest<DungeonContinueRequest>(game);
                Assert.True(request.isVip);
                Assert.Equal(79UL, request.instanceId);
                Assert.Equal(0, UserManager.Instance.VipBag.GetBenefitValue(VipBenefitType.kDungeonContinue));
                Assert.False(panel.gameObject.activeSelf);
                Creature player = character(dungeons.GetCurrentDungeon());
                Assert.False(player.IsDie());
                Assert.Equal(player.MaxHp, player.Hp);
            }
        }

        // A refused continue (paid with cash) raises the send-failure alert; retry sends the continue again with the
        // same flag, not the run's result; cancel ends the run and goes back to the login scene without calling the
        // continue back.
        [Fact]
        public void RefusedContinueRetriesTheContinueAndCancelEndsTheRun()
        {
            using (GameHarness game = new GameHarness())
            {
                enter(game, @"{""1"": {""dataId"": 1, ""atk"": 1, ""life"": 400}}");
                game.Answer("DungeonContinueRequest", "{\"errorCode\": 1}");
                bool done = false;

                dungeons.RequestDungeonContinueData(false, () => done = true);
                GameHarness.StepUntil(() => GameObject.Find("PopupCanvas").GetComponentInChildren<UIAlertPopup>() != null);
                GameObject.Find("PopupCanvas").GetComponentInChildren<UIAlertPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => game.Sent<DungeonContinueRequest>().Count == 2
                    && GameObject.Find("PopupCanvas").GetComponentInChildren<UIAlertPopup>() != null);
                Assert.Equal(new[] { false, false }, game.Sent<DungeonContinueRequest>().Select(r => r.isVip));
                Assert.Empty(game.Sent<DungeonClearRequest>());
                GameObject.Find("PopupCanvas").GetComponentInChildren<UIAlertPopup>().CancelButtonClicked();
                GameHarness.StepUntil(() => TMonoSingleton<SceneManager>.Instance.CurrentScene == SceneType.kLoginScene);

                Assert.Null(dungeons.GetCurrentDungeon());
                Assert.False(done);
            }
        }
    }
}
