using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using WelriMex.Auth;
using WelriMex.Logic;
using WelriMex.Network;
using Xunit;

namespace WelriMex.Tests
{
    // The stand-in server runs in this process on a free loopback port; answer files go to a temp folder.
    [Collection("Network")]
    public class NetworkTests : IDisposable
    {
        private readonly string m_answers = Directory.CreateTempSubdirectory("welrimex-answers").FullName;
        private readonly int m_port = GameHarness.FreePort();
        private readonly GameServer.Server m_server;

        public NetworkTests()
        {
            m_server = new GameServer.Server(m_port, m_answers);
            NetworkManager.ServerAddress = "http://127.0.0.1:" + m_port + "/";
        }

        public void Dispose()
        {
            m_server.Dispose();
            Directory.Delete(m_answers, true);
        }

        // Runs frames (the main thread's Update) until done, for at most thirty seconds.
        private static void stepUntil(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (!done() && DateTime.UtcNow < end)
            {
                EngineLoop.Step();
                Thread.Sleep(2);
            }
            Assert.True(done(), "no callback within 30 s");
        }

        [Fact]
        public void LoginSessionAndRequestFieldsReachServerAndTypedResultComesBack()
        {
            File.WriteAllText(Path.Combine(m_answers, "LoginRequest.json"), "{\"uid\": 42}");
            File.WriteAllText(Path.Combine(m_answers, "ItemSellRequest.json"), "{\"earnedGold\": 350}");
            LoginResult login = null;
            LoginRequest loginRequest = new LoginRequest();
            loginRequest.deviceId = "device-1";
            NetworkManager.Instance.RequestMessage<LoginRequest, LoginResult>(loginRequest, r => login = r, e => Assert.Fail(e.ToString()));
            stepUntil(() => login != null);
            Assert.True(login.isLoginSuccess);
            Assert.Equal(42UL, login.uid);
            Assert.False(string.IsNullOrEmpty(login.sessionKey));

            int raised = 0;
            Action<RequestResult> onReceived = r => raised++;
            NetworkManager.OnRequestMessageReceiveSuccessed += onReceived;
            ItemSellResult sold = null;
            ItemSellRequest request = new ItemSellRequest();
            request.targetItemList = new List<ItemInfo> { new ItemInfo(7, 3) };
            NetworkManager.Instance.RequestMessage<ItemSellRequest, ItemSellResult>(request, r => sold = r, e => Assert.Fail(e.ToString()));
            stepUntil(() => sold != null);
            NetworkManager.OnRequestMessageReceiveSuccessed -= onReceived;

            Assert.Equal(350, sold.earnedGold);
            Assert.Equal(1, raised);
            (RequestMetadata metadata, object received) = m_server.Requests[1];
            Assert.Equal(42UL, metadata.uid);
            Assert.Equal(login.sessionKey, metadata.sessionKey);
            ItemInfo item = Assert.Single(((ItemSellRequest)received).targetItemList);
            Assert.Equal(7U, item.dataId);
            Assert.Equal(3U, item.count);
        }

        [Fact]
        public void ErrorCodeReachesFailureCallback()
        {
            File.WriteAllText(Path.Combine(m_answers, "TutorialClearRequest.json"), "{\"errorCode\": 3}");
            RequestErrorType? error = null;
            bool succeeded = false;
            int raised = 0;
            Action<RequestResult> onReceived = r => raised++;
            NetworkManager.OnRequestMessageReceiveSuccessed += onReceived;
            NetworkManager.Instance.RequestMessage(new TutorialClearRequest(), () => succeeded = true, e => error = e);
            stepUntil(() => error != null);
            NetworkManager.OnRequestMessageReceiveSuccessed -= onReceived;

            Assert.Equal(RequestErrorType.TutorialState, error);
            Assert.False(succeeded);
            Assert.Equal(0, raised);
        }

        [Fact]
        public void NoServerGivesNetworkError()
        {
            m_server.Dispose();
            RequestErrorType? error = null;
            NetworkManager.Instance.RequestMessage(new TutorialClearRequest(), () => { }, e => error = e);
            stepUntil(() => error != null);
            Assert.Equal(RequestErrorType.NetworkError, error);
        }
    }
}
