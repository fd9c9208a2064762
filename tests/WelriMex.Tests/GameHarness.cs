using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // What the tests share: a fresh engine, the scene roots the game finds by name, the stand-in server on a free
    // loopback port answering from a temp folder (seeded with the server's example answers), and the way into
    // the lobby that the game itself takes (login scene, login button, landing data, UIMain).
    public sealed class GameHarness : IDisposable
    {
        public readonly string Answers = Directory.CreateTempSubdirectory("welrimex-answers").FullName;
        public readonly GameServer.Server Server;

        public GameHarness()
        {
            EngineLoop.Reset();
            UILogin.IsDefaultLoginButtonEnabled = true;
            Resources.RootPath = Path.Combine(findRoot(), "002_WelriMex", "Resources");
            foreach (string file in Directory.GetFiles(Path.Combine(findRoot(), "stubs", "GameServer", "answers")))
            {
                File.Copy(file, Path.Combine(Answers, Path.GetFileName(file)));
            }
            int port = freePort();
            Server = new GameServer.Server(port, Answers);
            NetworkManager.ServerAddress = "http://127.0.0.1:" + port + "/";

            GameObject uiRoot = new GameObject("UI Root");
            new GameObject("Canvas", typeof(Canvas)).transform.SetParent(uiRoot.transform, false);
            new GameObject("PopupCanvas", typeof(Canvas)).transform.SetParent(uiRoot.transform, false);
            UnityEngine.Object.DontDestroyOnLoad(uiRoot);
            GameObject indicatorCanvas = new GameObject("IndicatorCanvas", typeof(Canvas));
            new GameObject("BottomText", typeof(Text)).transform.SetParent(indicatorCanvas.transform, false);
            GameObject indicator = new GameObject("UIIndicator");
            indicator.transform.SetParent(indicatorCanvas.transform, false);
            indicator.AddComponent<UIIndicator>();
        }

        public void Dispose()
        {
            Server.Dispose();
            EngineLoop.Reset();
            Directory.Delete(Answers, true);
        }

        // Writes the answer file of a request type: the JSON of its result message.
        public void Answer(string requestType, string json)
        {
            File.WriteAllText(Path.Combine(Answers, requestType + ".json"), json);
        }

        // Runs frames until done, for at most ten seconds; an exception thrown in a frame fails the test.
        public static void StepUntil(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < end)
            {
                EngineLoop.Step();
                Assert.Null(EngineLoop.LastError);
                System.Threading.Thread.Sleep(1);
            }
            Assert.True(done(), "not done within 10 s");
        }

        // Makes the data tables and managers as GameBoot does, goes to the login scene, presses the login button
        // and waits for the lobby: the account of the landing answer is loaded.
        public UIMain Land()
        {
            StringBagStorage strings = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage;
            strings.ChangeLanguage(strings.CurrentSupportedLanguage);
            TMonoSingleton<UIManager>.Instance.InitializeDelegate();
            foreach (MonoBehaviour manager in new MonoBehaviour[] { TMonoSingleton<UserManager>.Instance, TMonoSingleton<SocialManager>.Instance,
                TMonoSingleton<StoreManager>.Instance, TMonoSingleton<RankingManager>.Instance, TMonoSingleton<TutorialManager>.Instance,
                TMonoSingleton<DungeonManager>.Instance })
            {
                Assert.NotNull(manager);
            }
            bool loaded = false;
            TMonoSingleton<SceneManager>.Instance.ChangeScene(SceneType.kLoginScene, () => loaded = true);
            StepUntil(() => loaded);
            UILogin login = (UILogin)TMonoSingleton<UIManager>.Instance.Open(UIType.kLogin);
            login.OnClickDefaultLoginButton();
            StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UIMain);
            return (UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI();
        }

        private static int freePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The checkout this file was built from.
        private static string findRoot([System.Runtime.CompilerServices.CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }
    }
}
