/*
 * Drives NetworkManager requests end to end through GameHarness. The harness server replies to
 * each request type with the JSON registered by Answer, and GameHarness.StepUntil pumps the loop
 * until a callback has fired. The first test logs in, then checks that the next request carries
 * the uid and session key from the login, and that the typed result and the static success event
 * each arrive once. The second test sends an errorCode reply, which must reach only the failure
 * callback; the third disposes the server and expects NetworkError. Handlers on the static success
 * event are removed before the asserts so they cannot leak into other tests.
 */
using System;
using System.Collections.Generic;
using WelriMex.Auth;
using WelriMex.Logic;
using WelriMex.Network;
using Xunit;

namespace WelriMex.Tests
{
    // Through the harness: the stand-in server on a free loopback port answering from its temp folder.
    public class NetworkTests
    {
        [Fact]
        public void LoginSessionAndRequestFieldsReachServerAndTypedResultComesBack()
        {
            using GameHarness game = new GameHarness();
            // Answers must be registered before the request goes out. The login reply supplies uid
            // 42, which the later sell request must echo back in its metadata.
            game.Answer("LoginRequest", "{\"isLoginSuccess\": true, \"uid\": 42}");
            game.Answer("ItemSellRequest", "{\"earnedGold\": 350}");
            LoginResult login = null;
            LoginRequest loginRequest = new LoginRequest();
            loginRequest.deviceId = "device-1";
            NetworkManager.Instance.RequestMessage<LoginRequest, LoginResult>(loginRequest, r => login = r, e => Assert.Fail(e.ToString()));
            // Results come back through callbacks, so without stepping the loop login would stay
            // null and the asserts below would throw.
            GameHarness.StepUntil(() => login != null);
            Assert.True(login.isLoginSuccess);
            Assert.Equal(42UL, login.uid);
            // The scripted login answer has no sessionKey, yet a non-empty one must arrive, and
            // the sell request below must carry that same value.
            Assert.False(string.IsNullOrEmpty(login.sessionKey));

            // The counter is subscribed only around the sell request, so the login's own success
            // does not count toward the expected single raise.
            int raised = 0;
            Action<RequestResult> onReceived = r => raised++;
            NetworkManager.OnRequestMessageReceiveSuccessed += onReceived;
            ItemSellResult sold = null;
            ItemSellRequest request = new ItemSellRequest();
            // ItemInfo(7, 3) is read back below as dataId 7 and count 3.
            request.targetItemList = new List<ItemInfo> { new ItemInfo(7, 3) };
            NetworkManager.Instance.RequestMessage<ItemSellRequest, ItemSellResult>(request, r => sold = r, e => Assert.Fail(e.ToString()));
            GameHarness.StepUntil(() => sold != null);
            NetworkManager.OnRequestMessageReceiveSuccessed -= onReceived;

            Assert.Equal(350, sold.earnedGold);
            // One successful reply raises the static event exactly once.
            Assert.Equal(1, raised);
            (RequestMetadata metadata, object received) = game.Server.Requests[1];
            Assert.Equal(42UL, metadata.uid);
            Assert.Equal(login.sessionKey, metadata.sessionKey);
            // Assert.Single also proves the list kept exactly one item through encoding and
            // decoding.
            ItemInfo item = Assert.Single(((ItemSellRequest)received).targetItemList);
            Assert.Equal(7U, item.dataId);
            Assert.Equal(3U, item.count);
        }

        [Fact]
        public void ErrorCodeReachesFailureCallback()
        {
            using GameHarness game = new GameHarness();
            // The expected mapping is errorCode 3 to RequestErrorType.TutorialState, as asserted
            // below.
            game.Answer("TutorialClearRequest", "{\"errorCode\": 3}");
            RequestErrorType? error = null;
            bool succeeded = false;
            int raised = 0;
            Action<RequestResult> onReceived = r => raised++;
            NetworkManager.OnRequestMessageReceiveSuccessed += onReceived;
            // This overload has no result type and takes a parameterless success callback.
            NetworkManager.Instance.RequestMessage(new TutorialClearRequest(), () => succeeded = true, e => error = e);
            GameHarness.StepUntil(() => error != null);
            NetworkManager.OnRequestMessageReceiveSuccessed -= onReceived;

            Assert.Equal(RequestErrorType.TutorialState, error);
            Assert.False(succeeded);
            // An error reply leaves both the success callback and the static success event silent.
            Assert.Equal(0, raised);
        }

        [Fact]
        public void NoServerGivesNetworkError()
        {
            using GameHarness game = new GameHarness();
            // With the server disposed before the request, the only outcome the test accepts is
            // RequestErrorType.NetworkError on the failure callback.
            game.Server.Dispose();
            RequestErrorType? error = null;
            NetworkManager.Instance.RequestMessage(new TutorialClearRequest(), () => { }, e => error = e);
            GameHarness.StepUntil(() => error != null);
            Assert.Equal(RequestErrorType.NetworkError, error);
        }
    }
}
