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

        private static TutorialInfo record(TutorialType type)
        {
            return UserManager.Instance.TutorialInfos.Find(info => info.tutorialId == (uint)type);
        }

        // Tutorial managers of earlier tests keep their UIDisplayedEvent handler (Destroy leaves it); only this one's counts.
        private static void landWithTutorials(GameHarness game, string infos)
        {
            typeof(UIManager).GetField("UIDisplayedEvent", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            game.EditLanding(landing => landing["tutorialInfos"] = JsonNode.Parse(infos));
            game.Land();
        }

        private static TutorialCanvas canvas { get { return tutorials.GetTutorialCanvas(); } }

        private static string message()
        {
            return canvas.transform.Find("m_objectMessageView").gameObject.activeSelf ? GameHarness.Child<Text>(canvas, "m_textMessage").text : "";
        }

        // T1, T3: the infinite dungeon screen starts its tutorial; its two lines play, each for its interval, to the
        // clear request.
        [Fact]
        public void OpeningAScreenPlaysItsTutorialToTheClear()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 18, \"state\": 1}, \"material\": {\"gold\": 100}}");

                UIManager.Instance.Open(UIType.kInfiniteDungeon);
                GameHarness.StepUntil(() => tutorials.IsTutorial() && message() != "");
                Assert.Equal(18U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(GameHarness.Str("tutorial_message_18_1"), message());
                Assert.Equal(12600, UserManager.Instance.Gold);

                GameHarness.StepUntil(() => message() == GameHarness.Str("tutorial_message_18_2"));
                Assert.Empty(game.Sent<TutorialClearRequest>());
                GameHarness.StepUntil(() => !tutorials.IsTutorial());
                Assert.Equal(18U, Assert.Single(game.Sent<TutorialClearRequest>()).tutorialId);
                Assert.Equal(2, record(TutorialType.kDungeonInfinite).state);
                Assert.False(tutorials.isPlayingTutorial);
            }
        }

        // T1: a cheat-user refusal still records the tutorial as started and plays it; a cleared one does not start.
        [Fact]
        public void RefusedStartPlaysLocallyAndClearedTutorialStaysOff()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}, {\"tutorialId\": 18, \"state\": 2}]");
                Assert.Equal(TutorialType.kInvalid, tutorials.CheckUIOpenTutorial(UIType.kInfiniteDungeon));
                UserManager.Instance.TutorialInfos.RemoveAt(1);
                game.Answer("TutorialStartRequest", "{\"errorCode\": 2}");

                UIManager.Instance.Open(UIType.kInfiniteDungeon);
                GameHarness.StepUntil(() => tutorials.IsTutorial());

                Assert.Equal(1, record(TutorialType.kDungeonInfinite).state);
                Assert.Equal(TutorialType.kDungeonInfinite, tutorials.GetCurrentTutorial());
            }
        }

        // T2: a new player gets the first stage tutorial in the lobby; after its greeting the tutorial battle is
        // entered (chapter 1001, no server entry). No data holds that battle's waves, so the steps stop at the scene.
        [Fact]
        public void NewPlayersFirstTutorialLeadsIntoTheTutorialBattle()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 1, \"state\": 1}, \"material\": {\"gold\": 50}}");
                landWithTutorials(game, "[]");
                GameHarness.StepUntil(() => tutorials.IsTutorial() && message() != "");
                Assert.Equal(1U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(GameHarness.Str("tutorial_message_1_1"), message());
                Assert.Equal(12550, UserManager.Instance.Gold);

                for (int frame = 0; frame < 300 && SceneManager.Instance.CurrentScene != SceneType.kGame; ++frame)
                {
                    EngineLoop.Step();
                }
                DungeonManager.Instance.GetCurrentDungeonID(out int chapter, out int stage);
                Assert.Equal((SceneType.kGame, 1001, 1), (SceneManager.Instance.CurrentScene, chapter, stage));
                Assert.Empty(game.Sent<DungeonEnterRequest>());
            }
        }

        // T2: the next main tutorial follows the last cleared one when the level allows; a started one comes first.
        [Fact]
        public void NextMainTutorialFollowsTheRecords()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                Assert.Equal(TutorialType.kInvalid, tutorials.CheckMainTutorial());

                UserManager.Instance.TutorialInfos[0].state = 1;
                Assert.Equal(TutorialType.kStageStart, tutorials.CheckMainTutorial());
            }
        }

        // T3: some tutorials first ask; okay skips them all on the server and takes its cleared list, cancel plays it.
        [Fact]
        public void AskedTutorialCanBeSkippedOrPlayed()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                game.Answer("TutorialSkipRequest", "{\"clearTutorialInfos\": [{\"tutorialId\": 1, \"state\": 2}, {\"tutorialId\": 8, \"state\": 2}]}");

                tutorials.DoTutorial(TutorialType.kMission);
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => record(TutorialType.kMission) != null);
                Assert.Equal(2, record(TutorialType.kMission).state);
                Assert.Equal(2, UserManager.Instance.TutorialInfos.Count);
                Assert.Empty(game.Sent<TutorialStartRequest>());

                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 14, \"state\": 1}}");
                tutorials.DoTutorial(TutorialType.kMonsterCardSummon);
                GameHarness.Popup<UIAlertPopup>().CancelButtonClicked();
                GameHarness.StepUntil(() => tutorials.IsTutorial());
                Assert.Equal(14U, game.Sent<TutorialStartRequest>().Last().tutorialId);
            }
        }

        // T4: story stage 1-3 tells its story before the battle: its monster walks in under the first line, the
        // character's line follows, then the turns start.
        [Fact]
        public void StoryStageTellsItsStoryBeforeTheBattle()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing => { landing["userInfo"]["spinboard"] = 9; landing["spinboardInfos"] = JsonNode.Parse("[{\"spinboardId\":9,\"dataId\":1,\"level\":1}]"); });
                game.Answer("DungeonEnterRequest", "{\"dungeonInfo\":{\"instanceId\":4243,\"chapter\":1,\"stage\":3,\"waves\":[{\"monsters\":{\"1\":{\"dataId\":2,\"atk\":1,\"life\":60}}}]}}");
                game.Land();
                DungeonManager.Instance.EnterNormalDungeon(1, 3);
                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon() != null && DungeonManager.Instance.GetCurrentDungeon().GetEnemy() != null);
                Creature monster = DungeonManager.Instance.GetCurrentDungeon().GetEnemy().GetCreatureGroup().GetCreatures()[0];
                Text dialog = GameHarness.Child<Text>(TMonoSingleton<StoryManager>.Instance.GetStoryCanvas(), "m_textDialog");

                GameHarness.StepUntil(() => dialog.text == GameHarness.Str("storytelling_103_1"));
                Assert.Equal(CreatureState.kAppear, monster.GetState());
                GameHarness.StepUntil(() => dialog.text == GameHarness.Str("storytelling_103_2"));
                Assert.Equal(new Vector3(1f, 0f, 0f), monster.GetRenderer().GetTransform().position);
                GameHarness.StepUntil(() => DungeonManager.Instance.GetCurrentDungeon().GetUser().GetState() == PlayerState.kEnableSpin);
                Assert.False(TMonoSingleton<StoryManager>.Instance.GetStoryCanvas().gameObject.activeSelf);
                Assert.Equal(CreatureState.kIdle, monster.GetState());
            }
        }

        // T4: a story creature walks in (or out to the side) over the canvas delay; only then does the story go on.
        [Fact]
        public void StoryCreaturesWalkBeforeTheStoryGoesOn()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                Creature creature = CreatureFactory.CreateCreature(new CreatureInfo { type = CreatureType.kCharacter, id = 1, level = 1 });
                StoryCanvas story = TMonoSingleton<StoryManager>.Instance.GetStoryCanvas();
                story.gameObject.SetActive(false);

                creature.GetStateController().ChangeState(CreatureState.kAppear);
                EngineLoop.Step(15);
                Assert.False(story.gameObject.activeSelf);
                GameHarness.StepUntil(() => story.gameObject.activeSelf);
                Assert.Equal(new Vector3(1f, 0f, 0f), creature.GetRenderer().GetTransform().position);

                story.gameObject.SetActive(false);
                creature.GetStateController().ChangeState(CreatureState.kDisappear);
                GameHarness.StepUntil(() => story.gameObject.activeSelf);
                Assert.Equal(new Vector3(10f, 3f, 0f), creature.GetRenderer().GetTransform().position);
                Assert.False(story.transform.Find("m_objectBoss").gameObject.activeSelf);
            }
        }
    }
}
