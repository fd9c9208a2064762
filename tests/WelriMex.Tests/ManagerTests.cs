using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace WelriMex.Tests
{
    [Collection("Engine")]
    public class ManagerTests : IDisposable
    {
        public ManagerTests()
        {
            EngineLoop.Reset();
            Resources.RootPath = GameHarness.GameResources;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        // The new scene's listed screens are found and set up before the callbacks run, in their order;
        // listed screens the scene does not hold are skipped.
        [Fact]
        public void ChangeSceneSetsUpTheScreensOfTheSceneThenCallsBack()
        {
            using (new GameHarness())
            {
                List<string> calls = new List<string>();

                SceneManager.Instance.ChangeScene(SceneType.kLoginScene,
                    () => calls.Add("loaded " + SceneManager.Instance.CurrentScene + " " + ReferenceEquals(GameObject.Find("UI Root").transform.FindChild("Canvas/UILogin").GetComponent<UILogin>(), UIManager.Instance.GetUI(UIType.kLogin))),
                    () => calls.Add("done"));
                Assert.Empty(calls);
                EngineLoop.Step();

                Assert.Equal(new[] { "loaded kLoginScene True", "done" }, calls);
                Assert.Equal("LoginScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
        }

        // While the logo scene is up the indicator ignores Display; after the change it shows.
        [Fact]
        public void IndicatorIgnoresDisplayInTheLogoScene()
        {
            using (new GameHarness())
            {
                UIIndicator.CloseIndicator();

                SceneManager.Instance.ChangeScene(SceneType.kLogoScene);
                EngineLoop.Step();
                UIIndicator.Display(true);
                Assert.False(UIIndicator.IsEnable());

                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
                EngineLoop.Step();
                UIIndicator.Display(true);
                Assert.True(UIIndicator.IsEnable());
                UIIndicator.CloseIndicator();
            }
        }
    }
}
