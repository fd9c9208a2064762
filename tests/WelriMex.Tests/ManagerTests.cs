using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace WelriMex.Tests
{
    // The scene roots a scene file would hold ("UI Root" with "Canvas" and "PopupCanvas") are kept across loads.
    [Collection("Engine")]
    public class ManagerTests : IDisposable
    {
        private readonly Transform m_canvas;

        public ManagerTests()
        {
            EngineLoop.Reset();
            Resources.RootPath = GameHarness.GameResources;
            GameObject uiRoot = new GameObject("UI Root");
            m_canvas = new GameObject("Canvas").transform;
            m_canvas.SetParent(uiRoot.transform, false);
            new GameObject("PopupCanvas").transform.SetParent(uiRoot.transform, false);
            UnityEngine.Object.DontDestroyOnLoad(uiRoot);
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        // U2: the new scene's listed screens are found and set up before the callbacks run, in their order;
        // listed screens the scene does not hold are skipped.
        [Fact]
        public void ChangeSceneSetsUpTheScreensOfTheSceneThenCallsBack()
        {
            GameObject houseObject = new GameObject("UIHouse");
            houseObject.transform.SetParent(m_canvas, false);
            UIHouse house = houseObject.AddComponent<UIHouse>();
            List<string> calls = new List<string>();

            SceneManager.Instance.ChangeScene(SceneType.kLoginScene,
                () => calls.Add("loaded " + SceneManager.Instance.CurrentScene + " " + ReferenceEquals(house, UIManager.Instance.GetUI(UIType.kHouse))),
                () => calls.Add("done"));
            Assert.Empty(calls);
            EngineLoop.Step();

            Assert.Equal(new[] { "loaded kLoginScene True", "done" }, calls);
            Assert.Equal("LoginScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

        // U4: while the logo scene is up the indicator ignores Display; after the change it shows.
        [Fact]
        public void IndicatorIgnoresDisplayInTheLogoScene()
        {
            GameObject indicatorRoot = new GameObject("Indicator");
            new GameObject("BottomText", typeof(Text)).transform.SetParent(indicatorRoot.transform, false);
            GameObject indicatorObject = new GameObject("UIIndicator");
            indicatorObject.transform.SetParent(indicatorRoot.transform, false);
            indicatorObject.AddComponent<UIIndicator>();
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
