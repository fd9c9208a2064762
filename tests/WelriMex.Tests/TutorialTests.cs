using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class TutorialTests
    {
        private static TutorialManager tutorials { get { return TMonoSingleton<TutorialManager>.Instance; } }

        private static TutorialData data(TutorialType type)
        {
            return LogicDataManager.Instance.TutorialDataStorage.TutorialDataDict[(int)type];
        }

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

        // T1: a screen whose tutorial data starts on it (ui_index % 100) asks the server to start it, then plays it.
        [Fact]
        public void OpeningAScreenStartsItsTutorial()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}]");
                data(TutorialType.kMail).start = 1;
                data(TutorialType.kMail).ui_index = 100 + (int)UIType.kCurrency;
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 9, \"state\": 1}, \"material\": {\"gold\": 100}}");

                UIManager.Instance.Open(UIType.kCurrency);
                GameHarness.StepUntil(() => tutorials.IsTutorial());

                Assert.Equal(9U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(TutorialType.kMail, tutorials.GetCurrentTutorial());
                Assert.True(tutorials.isPlayingTutorial);
                Assert.Equal(12600, UserManager.Instance.Gold);
            }
        }

        // T1: a cheat-user refusal still records the tutorial as started and plays it; a cleared one does not start.
        [Fact]
        public void RefusedStartPlaysLocallyAndClearedTutorialStaysOff()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithTutorials(game, "[{\"tutorialId\": 1, \"state\": 2}, {\"tutorialId\": 9, \"state\": 2}]");
                data(TutorialType.kMail).start = 1;
                data(TutorialType.kMail).ui_index = (int)UIType.kCurrency;
                data(TutorialType.kExplore).start = 1;
                data(TutorialType.kExplore).ui_index = (int)UIType.kUserInformation;
                Assert.Equal(TutorialType.kInvalid, tutorials.CheckUIOpenTutorial(UIType.kCurrency));
                game.Answer("TutorialStartRequest", "{\"errorCode\": 2}");

                UIManager.Instance.Open(UIType.kUserInformation);
                GameHarness.StepUntil(() => tutorials.IsTutorial());

                Assert.Equal(1, record(TutorialType.kExplore).state);
                Assert.Equal(TutorialType.kExplore, tutorials.GetCurrentTutorial());
            }
        }

        // T2: a new player gets the first stage tutorial from the lobby.
        [Fact]
        public void NewPlayerStartsTheFirstTutorialInTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 1, \"state\": 1}}");
                landWithTutorials(game, "[]");
                GameHarness.StepUntil(() => tutorials.IsTutorial());

                Assert.Equal(1U, game.Sent<TutorialStartRequest>().Last().tutorialId);
                Assert.Equal(TutorialType.kStageStart, tutorials.GetCurrentTutorial());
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

                data(TutorialType.kStage1_end).player_level = 5;
                Assert.Equal(TutorialType.kStage1_end, tutorials.CheckMainTutorial());

                data(TutorialType.kStage2_end).player_level = 5;
                UserManager.Instance.TutorialInfos.Add(new TutorialInfo { tutorialId = 4, state = 1 });
                Assert.Equal(TutorialType.kStage2_end, tutorials.CheckMainTutorial());
            }
        }

        // T3: clearing records state 2 once per id; a TutorialState refusal counts as cleared.
        [Fact]
        public void ClearingRecordsTheTutorial()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("TutorialStartRequest", "{\"tutorial\": {\"tutorialId\": 1, \"state\": 1}}");
                landWithTutorials(game, "[]");
                GameHarness.StepUntil(() => tutorials.IsTutorial());
                bool after = false;

                tutorials.RequestTutorialResult(() => after = true);
                GameHarness.StepUntil(() => after);
                Assert.Equal(1U, game.Sent<TutorialClearRequest>().Last().tutorialId);
                Assert.Equal(2, record(TutorialType.kStageStart).state);
                Assert.Single(UserManager.Instance.TutorialInfos);

                UserManager.Instance.TutorialInfos.Clear();
                game.Answer("TutorialClearRequest", "{\"errorCode\": 3}");
                tutorials.RequestTutorialResult();
                GameHarness.StepUntil(() => record(TutorialType.kStageStart) != null);
                Assert.Equal(2, record(TutorialType.kStageStart).state);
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
