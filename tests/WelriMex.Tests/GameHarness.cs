using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // What the tests share: a fresh engine, the game's first scene, the stand-in server on a free
    // loopback port answering from a temp folder (seeded with the server's example answers), and the way into
    // the lobby that the game itself takes (login scene, login button, landing data, UIMain).
    public sealed class GameHarness : IDisposable
    {
        // The checkout this file was built from, and the game's resources in it.
        public static readonly string Root = findRoot();
        public static readonly string GameResources = Path.Combine(Root, "002_WelriMex", "Resources");
        public readonly string Answers = Directory.CreateTempSubdirectory("welrimex-answers").FullName;
        public readonly GameServer.Server Server;

        public GameHarness()
        {
            EngineLoop.Reset();
            UILogin.IsDefaultLoginButtonEnabled = true;
            Resources.RootPath = GameResources;
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "stubs", "GameServer", "answers")))
            {
                File.Copy(file, Path.Combine(Answers, Path.GetFileName(file)));
            }
            int port = FreePort();
            Server = new GameServer.Server(port, Answers);
            NetworkManager.ServerAddress = "http://127.0.0.1:" + port + "/";

            // The game's first scene; the harness makes the managers itself, so the scene's boot never starts.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
            UnityEngine.Object.Destroy(GameObject.Find("GameBoot"));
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

        // Runs frames until done, for at most thirty seconds; an exception thrown in a frame fails the test.
        public static void StepUntil(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!done() && DateTime.UtcNow < end)
            {
                EngineLoop.Step();
                Assert.Null(EngineLoop.LastError);
                System.Threading.Thread.Sleep(1);
            }
            Assert.True(done(), "not done within 30 s");
        }

        // Makes the data tables and managers as GameBoot does, goes to the login scene, presses its login button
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
            TMonoSingleton<SceneManager>.Instance.ChangeScene(SceneType.kLoginScene);
            StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UILogin);
            ((UILogin)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickDefaultLoginButton();
            StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UIMain);
            return (UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI();
        }

        // Changes the landing answer before Land().
        public void EditLanding(Action<JsonObject> edit)
        {
            string file = Path.Combine(Answers, "GameLandingUserDataRequest.json");
            JsonObject landing = JsonNode.Parse(File.ReadAllText(file)).AsObject();
            edit(landing);
            File.WriteAllText(file, landing.ToJsonString());
        }

        // The lobby once the landing's requests have settled, with the indicator they left on cleared.
        public UIMain LandSettled()
        {
            UIMain main = Land();
            for (int seen = -1; seen != Server.Requests.Count;)
            {
                seen = Server.Requests.Count;
                DateTime end = DateTime.UtcNow.AddMilliseconds(150);
                StepUntil(() => DateTime.UtcNow > end);
            }
            UIIndicator.CloseIndicator();
            return main;
        }

        // The requests of a type that reached the server, in order.
        public List<T> Sent<T>()
        {
            lock (Server.Requests)
            {
                return Server.Requests.Select(r => r.request).OfType<T>().ToList();
            }
        }

        // Calls with a callback for the error string and waits for it.
        public static string Wait(Action<Action<string>> call)
        {
            string result = null;
            call(error => result = error);
            StepUntil(() => result != null);
            return result;
        }

        // Waits until the indicator is down and stays down.
        public static void Wait()
        {
            // Under load an answer may come later than a frame: the indicator has to stay off for a while.
            DateTime quiet = DateTime.UtcNow.AddMilliseconds(100);
            StepUntil(() =>
            {
                if (UIIndicator.IsEnable())
                {
                    quiet = DateTime.UtcNow.AddMilliseconds(100);
                }
                return DateTime.UtcNow > quiet;
            });
        }

        // The text of the toast line the scene holds.
        public static Text Toasts()
        {
            return Child<Text>(GameObject.Find("DescriptionCanvas").GetComponentInChildren<UIDescriptionTextComponent>(), "m_text");
        }

        public static T Popup<T>()
        {
            return GameObject.Find("PopupCanvas").GetComponentInChildren<T>();
        }

        // The body of the alert on screen, null when none is.
        public static string AlertText()
        {
            UIAlertPopup alert = Popup<UIAlertPopup>();
            return alert == null ? null : Child<Text>(alert, "m_textBody").text;
        }

        public static string Str(string key)
        {
            return TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(key);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).SetValue(owner, value);
        }

        // The component of the object of that name under owner, at any depth (a prefab places some objects deeper,
        // e.g. a tab's contents on its page), nearest first.
        public static T Child<T>(Component owner, string name)
        {
            List<Transform> level = new List<Transform> { owner.transform };
            while (level.Count > 0)
            {
                List<Transform> next = new List<Transform>();
                foreach (Transform parent in level)
                {
                    foreach (Transform child in parent)
                    {
                        if (child.name == name)
                        {
                            return child.GetComponent<T>();
                        }
                        next.Add(child);
                    }
                }
                level = next;
            }
            return default(T);
        }

        public static IEnumerable<T> All<T>(Transform root)
        {
            T own = root.GetComponent<T>();
            if (own != null)
            {
                yield return own;
            }
            foreach (Transform child in root)
            {
                foreach (T found in All<T>(child))
                {
                    yield return found;
                }
            }
        }

        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string findRoot([System.Runtime.CompilerServices.CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }
    }
}
