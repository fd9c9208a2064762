/*
 * Drives the game's tutorial and story flows end to end through a GameHarness: each test edits the
 * landing data, registers canned server answers, lands, then steps the engine loop until a
 * condition holds. The static helpers read the shared TutorialManager singleton, the user's
 * tutorial records and the tutorial canvas fresh on every call, so they always see the current
 * test's objects. Taps on tutorial lines are stood in for by calling the canvas's OnDelayAction,
 * and server traffic is checked through the requests the harness recorded as sent. Answers must be
 * registered before the action that sends their request.
 */
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class TutorialTests
    {
        private static TutorialManager tutorials { get { return TMonoSingleton<TutorialManager>.Instance; } }

        /// <summary>
        /// Matches on the enum cast to uint, so it returns null while the user has no record with
        /// that id; the tests rely on that null when waiting for a record to appear.
        /// </summary>
        private static TutorialInfo record(TutorialType type)
        {
            return UserManager.Instance.TutorialInfos.Find(info => info.tutorialId == (uint)type);
        }

        // Tutorial managers of earlier tests keep their UIDisplayedEvent handler (Destroy leaves it); only this one's counts.
        private static void landWithTutorials(GameHarness game, string infos)
        {
            // Clearing the static event field before EditLanding and Land means only handlers
            // added from this point on remain.
            typeof(UIManager).GetField("UIDisplayedEvent", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Replaces the landing's whole tutorialInfos array; "[]" lands a user with no tutorial
            // records at all.
            game.EditLanding(landing => landing["tutorialInfos"] = JsonNode.Parse(infos));
            game.Land();
        }

        private static TutorialCanvas canvas { get { return tutorials.GetTutorialCanvas(); } }

        private static string message()
        {
            // An inactive message view counts as no line shown, so "" means "no tutorial line on
            // screen" in every StepUntil condition below.
            return canvas.transform.Find("m_objectMessageView").gameObject.activeSelf ? GameHarness.Child<Text>(canvas, "m_textMessage").text : "";
        }

        // The infinite dungeon screen starts its tutorial; each line waits for the player's tap, the last one's
        // tap sends the clear request.
        [Fact]
        public void OpeningAScreenPlaysItsTutorialToTheClear()
        {
            using (GameHarness game = new GameHarness())
            {
                // Tutorial 1 already has state 2, so landing does not start the first tutorial and
                // only the screen's own tutorial runs.
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 18, \"state\": 1}, \"material\": {\"gold\": 100}}");

                UIManager.Instance.Open(UIType.kInfiniteDungeon);
                // The screen's tutorial starts only once TutorialStartRequest has been answered,
                // so waiting for both IsTutorial and a visible line covers the round trip.
                GameHarness.StepUntil(() => tutorials.IsTutorial() && message() != "");
                Assert.Equal(18U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(GameHarness.Str("tutorial_message_18_1"), message());
                // The expected balance follows the start answer's material: 12600 here and 12550
                // in the next test differ by the 100 and 50 gold those two answers carry.
                Assert.Equal(12600, UserManager.Instance.Gold);

                // Stepping without a tap must leave the first line showing, which proves the line
                // waits for the player rather than a timer.
                EngineLoop.Step(300);
                Assert.Equal(GameHarness.Str("tutorial_message_18_1"), message());
                canvas.OnDelayAction();
                GameHarness.StepUntil(() => message() == GameHarness.Str("tutorial_message_18_2"));
                EngineLoop.Step(300);
                // No clear request may go out before the last line's tap.
                Assert.Empty(game.Sent<TutorialClearRequest>());
                canvas.OnDelayAction();
                GameHarness.StepUntil(() => !tutorials.IsTutorial());
                Assert.Equal(18U, Assert.Single(game.Sent<TutorialClearRequest>()).tutorialId);
                // State 2 is the value the landing and skip answers use for cleared records.
                Assert.Equal(2, record(TutorialType.kDungeonInfinite).state);
                Assert.False(tutorials.isPlayingTutorial);
            }
        }

        // A new player gets the first stage tutorial in the lobby; a tap on its greeting enters the tutorial battle
        // (chapter 1001, its waves from its stage's data, no server entry); after a tap on its line the battle is played
        // to its end and the first tutorial's clear request goes out.
        [Fact]
        public void NewPlayersTutorialPlaysTheTutorialBattleToItsClear()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 1, \"state\": 1}, \"material\": {\"gold\": 50}}");
                // Equips spinboard 9 with its info record, as the story test also does before a
                // battle.
                game.EditLanding(landing => { landing["userInfo"]["spinboard"] = 9; landing["spinboardInfos"] = JsonNode.Parse("[{\"spinboardId\":9,\"dataId\":1,\"level\":1}]"); });
                // Landing with no records at all is what starts tutorial 1 in the lobby.
                landWithTutorials(game, "[]");
                GameHarness.StepUntil(() => tutorials.IsTutorial() && message() != "");
                Assert.Equal(1U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(GameHarness.Str("tutorial_message_1_1"), message());
                Assert.Equal(12550, UserManager.Instance.Gold);

                canvas.OnDelayAction();
                // Both conditions are needed: the scene switches to kGame before the battle
                // tutorial's first line shows.
                GameHarness.StepUntil(() => SceneManager.Instance.CurrentScene == SceneType.kGame && message() == GameHarness.Str("tutorial_message_1001_1"));
                DungeonManager.Instance.GetCurrentDungeonID(out int chapter, out int stage);
                Assert.Equal((1001, 1), (chapter, stage));
                // The tutorial battle is built locally, so no DungeonEnterRequest is sent.
                Assert.Empty(game.Sent<DungeonEnterRequest>());

                canvas.OnDelayAction();
                BottomMenuView bottomMenu = (UIManager.Instance.GetUI(UIType.kInGame) as UIInGame).GetBottomMenuView();
                // The condition runs on every step and plays the battle as it goes: it spins when
                // the player may spin, attacks when playing is allowed and an attack is enabled,
                // and stops once the clear request has been sent.
                GameHarness.StepUntil(() =>
                {
                    Dungeon dungeon = DungeonManager.Instance.GetCurrentDungeon();
                    if (dungeon.GetUser().GetState() == PlayerState.kEnableSpin)
                    {
                        bottomMenu.OnClickSpinButton();
                    }
                    else if (dungeon.GetUser().GetState() == PlayerState.kEnablePlay && dungeon.IsAttackEnabled())
                    {
                        bottomMenu.OnClickAttackButton();
                    }
                    return game.Sent<TutorialClearRequest>().Any();
                });
                // The battle must end in exactly one successful DungeonClearRequest before
                // tutorial 1 is cleared.
                Assert.True(Assert.Single(game.Sent<DungeonClearRequest>()).isSuccess);
                Assert.Equal(1U, Assert.Single(game.Sent<TutorialClearRequest>()).tutorialId);
            }
        }

        // Some tutorials first ask; okay skips them all on the server and takes its cleared list, cancel plays it.
        [Fact]
        public void AskedTutorialCanBeSkippedOrPlayed()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                game.Answer("TutorialSkipRequest", "{\"clearTutorialInfos\": [{\"tutorialId\": 1, \"state\": 2}, {\"tutorialId\": 8, \"state\": 2}]}");

                // Asking tutorials open a UIAlertPopup before anything is sent; okay takes the
                // skip path.
                tutorials.DoTutorial(TutorialType.kMission);
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => record(TutorialType.kMission) != null);
                Assert.Equal(2, record(TutorialType.kMission).state);
                // The landing had one record and the skip answer lists two, so a count of 2 shows
                // the answer's list replaces the records rather than being added to them, which
                // would give 3.
                Assert.Equal(2, UserManager.Instance.TutorialInfos.Count);
                // Skipping sends TutorialSkipRequest only; no start request goes out.
                Assert.Empty(game.Sent<TutorialStartRequest>());

                // Registered before the cancel, since cancel goes on to send the start request.
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 14, \"state\": 1}}");
                tutorials.DoTutorial(TutorialType.kMonsterCardSummon);
                GameHarness.Popup<UIAlertPopup>().CancelButtonClicked();
                GameHarness.StepUntil(() => tutorials.IsTutorial());
                Assert.Equal(14U, game.Sent<TutorialStartRequest>().Last().tutorialId);
            }
        }

        // A TutorialState error on the clear counts the tutorial cleared and ends it as a clear does.
        [Fact]
        public void RefusedClearEndsTheTutorialAsAClear()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                // The error answer replaces a normal clear reply for this test's single clear
                // request.
                game.Answer("TutorialClearRequest", "{\"errorCode\": 3}");

                UIManager.Instance.Open(UIType.kInfiniteDungeon);
                GameHarness.StepUntil(() => tutorials.IsTutorial() && message() != "");
                canvas.OnDelayAction();
                GameHarness.StepUntil(() => message() == GameHarness.Str("tutorial_message_18_2"));
                canvas.OnDelayAction();
                // The null-conditional is needed because no kDungeonInfinite record exists until
                // the refused clear is counted as a clear.
                GameHarness.StepUntil(() => record(TutorialType.kDungeonInfinite)?.state == 2);
                Assert.False(tutorials.IsTutorial());
                // The ESC key is enabled again, as after an ordinary clear.
                Assert.True(SystemManager.Instance.UseESCKey);
            }
        }

        // Opening the summon screen starts its tutorial, which first offers the skip.
        [Fact]
        public void SummonScreenOffersTheTutorialSkip()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                ((UIMain)UIManager.Instance.GetCurrentUI()).OnClickShopButton();
                GameHarness.Child<UINormalShop>((UIShop)UIManager.Instance.GetCurrentUI(), "m_normalShopView").OnClickMainViewNormalShopButton();
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIShopMonsterCardGacha);
                // The alert's text is the skip question, so the tutorial has stopped to ask before
                // playing.
                Assert.Equal(GameHarness.Str("message_skip_tutorial"), GameHarness.AlertText());
            }
        }

        // Story stage 1-3 tells its story before the battle: its monster walks in under the first line, the
        // character's line follows, then the turns start.
        [Fact]
        public void StoryStageTellsItsStoryBeforeTheBattle()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing => { landing["userInfo"]["spinboard"] = 9; landing["spinboardInfos"] = JsonNode.Parse("[{\"spinboardId\":9,\"dataId\":1,\"level\":1}]"); });
                // The enter answer carries one wave with one monster, so the enemy group holds a
                // single creature, taken at index 0 below.
                game.Answer("DungeonEnterRequest", "{\"dungeonInfo\":{\"instanceId\":4243,\"chapter\":1,\"stage\":3,\"waves\":[{\"monsters\":{\"1\":{\"dataId\":2,\"atk\":1,\"life\":60}}}]}}");
                game.Land();
                DungeonManager.Instance.EnterNormalDungeon(1, 3);
                // Both checks are needed: the dungeon exists before its enemy does, and indexing
                // the creatures needs the enemy.
                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon() != null && DungeonManager.Instance.GetCurrentDungeon().GetEnemy() != null);
                Creature monster = DungeonManager.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures()[0];
                Text dialog = GameHarness.Child<Text>(TMonoSingleton<StoryManager>.Instance.GetStoryCanvas(), "m_textDialog");

                GameHarness.StepUntil(() => dialog.text == GameHarness.Str("storytelling_103_1"));
                // While the first story line shows, the monster is still walking in.
                Assert.Equal(CreatureState.kAppear, monster.GetState());
                GameHarness.StepUntil(() => dialog.text == GameHarness.Str("storytelling_103_2"));
                // By the second line the monster has arrived at its standing position.
                Assert.Equal(new Vector3(1f, 0f, 0f), monster.GetRenderer().GetTransform().position);
                // Turns start when the player may spin; by then the story canvas is hidden and the
                // monster is idle.
                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnableSpin);
                Assert.False(TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().gameObject.activeSelf);
                Assert.Equal(CreatureState.kIdle, monster.GetState());
            }
        }
    }
}
