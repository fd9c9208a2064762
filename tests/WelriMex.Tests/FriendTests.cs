/*
 * Drives the friend screen through GameHarness. Each test queues canned server answers by request
 * name, lands, and opens UIFriend, optionally on another tab. It then presses the view's handlers
 * directly and checks the requests recorded by game.Sent, the toast or alert text, and the state
 * left in UserManager's FriendBag and FriendPoint. An answer has to be queued before the call that
 * sends its request, because the requests go out while GameHarness.Wait or StepUntil runs frames.
 * The constants give three players and a friend list in which 20001 and 20002 carry state 3 and
 * 20003 carries state 2, and the count, send and request tests rely on that split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class FriendTests
    {
        /// <summary>
        /// Shared tail of each player's JSON: a level plus one monster card used as the profile
        /// card. Its only "\"level\":1}" closes the card, which is what one test rewrites to add
        /// gear.
        /// </summary>
        private const string Card = "\"level\":3,\"profileMonsterCardId\":7,\"monsterCardInfos\":[{\"cardId\":7,\"dataId\":1001,\"grade\":1,\"level\":1}]";
        /// <summary>
        /// Three players, A, B and C, with distinct lastRequestTime values. The string ends in
        /// "]}", which tests cut off with Substring(0, Length - 2) to append more players.
        /// </summary>
        private const string Players = "{\"playerInfos\":[{\"uid\":20001,\"nickname\":\"A\",\"lastRequestTime\":3," + Card + "},{\"uid\":20002,\"nickname\":\"B\",\"lastRequestTime\":2,"
            + Card + "},{\"uid\":20003,\"nickname\":\"C\",\"lastRequestTime\":1," + Card + "}]}";
        /// <summary>
        /// 20001 and 20002 have state 3 and 20003 has state 2. The tests treat state 3 as an
        /// accepted friend, so the counter shows two and the send-to-all test reaches two.
        /// </summary>
        private const string Friends = "{\"friendInfos\":[{\"friendUid\":20001,\"state\":3},{\"friendUid\":20002,\"state\":3},{\"friendUid\":20003,\"state\":2}]}";

        /// <summary>
        /// The answers are queued before LandSettled and Open because opening the view sends
        /// SocialDataRequest and PlayerDataRequest. Tab 0 keeps the friend list without a click;
        /// any other tab is clicked and then given frames to load.
        /// </summary>
        private static UIFriend openFriends(GameHarness game, int tab = 0, string friends = Friends, string players = Players)
        {
            game.Answer("SocialDataRequest", friends);
            game.Answer("PlayerDataRequest", players);
            game.LandSettled();
            UIFriend view = (UIFriend)UIManager.Instance.Open(UIType.kFriend);
            GameHarness.Wait();
            if (tab != 0)
            {
                view.OnClickTab(tab);
                GameHarness.Wait();
            }
            return view;
        }

        /// <summary>
        /// Returns the component of the row at that index under the named ScrollRect's content, so
        /// index 0 is the first row as laid out in that list.
        /// </summary>
        private static T cell<T>(UIFriend view, string scroll, int index)
        {
            return GameHarness.Child<ScrollRect>(view, scroll).content.GetChild(index).GetComponent<T>();
        }

        /// <summary>
        /// Reads the entry straight from FriendBag, so assertions see the state the manager holds
        /// rather than what a cell draws.
        /// </summary>
        private static FriendInfo friend(ulong uid)
        {
            return UserManager.Instance.FriendBag.FindFriendInfo(uid);
        }

        [Fact]
        public void FriendListShowsTheAcceptedFriendsCount()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game);
                // Two of the three entries carry state 3, so the counter reads 2 against the limit
                // of 30. Opening the screen sends SocialDataRequest exactly once.
                Assert.Equal("2 / 30", GameHarness.Child<Text>(view, "m_textNumberOfFriends").text);
                Assert.Single(game.Sent<SocialDataRequest>());
            }
        }

        // A friend's card that wears gear, which is not in my item bag, is shown as any other card.
        [Fact]
        public void FriendWhoseCardWearsGearIsListed()
        {
            using (GameHarness game = new GameHarness())
            {
                // string.Replace rewrites every occurrence, so all three players' cards gain equip
                // 9001. The first row must still show nickname A after its prefix.
                UIFriend view = openFriends(game, players: Players.Replace("\"level\":1}", "\"level\":1,\"equip\":9001}"));
                Assert.Contains(" A", GameHarness.Child<Text>(cell<UIFriendCell>(view, "m_scrollRectFriendList", 0), "m_textNickname").text);
            }
        }

        // One gift a day per friend; the gift adds fp_gift to my friend points.
        [Fact]
        public void SendingAFriendPointGivesTheGiftOnceADay()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game);
                Text toast = GameHarness.Toasts();
                cell<UIFriendCell>(view, "m_scrollRectFriendList", 0).OnClickSendFriendPointButton();
                GameHarness.Wait();
                Assert.Equal(20001UL, Assert.Single(game.Sent<FriendSendPointRequest>()).friendUid);
                // FriendPoint starts at 20 here, as the failed-send test also shows, so the single
                // gift adds 10.
                Assert.Equal(30, UserManager.Instance.FriendPoint);

                // The second press on the same friend is refused locally: only the toast changes,
                // and no second request goes out.
                cell<UIFriendCell>(view, "m_scrollRectFriendList", 0).OnClickSendFriendPointButton();
                Assert.Equal(GameHarness.Str("message_shouldrequesttomorrow"), toast.text);
                Assert.Single(game.Sent<FriendSendPointRequest>());
            }
        }

        [Fact]
        public void SendToAllSendsToEachEligibleFriendThenSaysNoneIsLeft()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game);
                Text toast = GameHarness.Toasts();
                view.OnClickAllSendFriendPointsButton();
                // Only 20001 and 20002 can receive a gift, so the loop waits for two requests and
                // for the indicator to close. 20 plus two gifts of 10 gives 40.
                GameHarness.StepUntil(() => game.Sent<FriendSendPointRequest>().Count == 2 && !UIIndicator.IsEnable());
                Assert.Equal(40, UserManager.Instance.FriendPoint);

                // Every eligible friend was already served today, so a second press only shows the
                // toast and adds no request.
                view.OnClickAllSendFriendPointsButton();
                Assert.Equal(GameHarness.Str("message_nofriendscansendfriendpoints"), toast.text);
                Assert.Equal(2, game.Sent<FriendSendPointRequest>().Count);
            }
        }

        [Fact]
        public void FailedSendShowsTheErrorAndGivesNothing()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game);
                // This answer replaces the default for FriendSendPointRequest, so the send comes
                // back with errorCode 1. The alert names the request and the ServerError type, and
                // FriendPoint stays at 20.
                game.Answer("FriendSendPointRequest", "{\"errorCode\":1}");
                cell<UIFriendCell>(view, "m_scrollRectFriendList", 0).OnClickSendFriendPointButton();
                GameHarness.Wait();
                Assert.Equal("RequestFriendSendPoint failed...\n(type: ServerError)", GameHarness.AlertText());
                Assert.Equal(20, UserManager.Instance.FriendPoint);
            }
        }

        [Fact]
        public void SearchedPlayerGetsAFriendRequest()
        {
            using (GameHarness game = new GameHarness())
            {
                // Tab 1 is the search tab, which holds the input field and the searched cell.
                UIFriend view = openFriends(game, 1);
                game.Answer("FriendSearchRequest", "{\"uid\":20003}");
                // The empty SocialDataRequest answer and the cleared FriendBag remove 20003's
                // state-2 entry, so nothing in the bag blocks the request that follows.
                game.Answer("SocialDataRequest", "{}");
                UserManager.Instance.FriendBag.Clear();
                GameHarness.Child<InputField>(view, "m_inputField").text = "C";
                view.OnClickSearchButton();
                GameHarness.Wait();
                // The search request carries the typed nickname. The answered uid 20003 fills the
                // searched cell, which becomes active.
                Assert.Equal("C", Assert.Single(game.Sent<FriendSearchRequest>()).nickname);
                UIRequestFriendCell searched = GameHarness.Child<UIRequestFriendCell>(view, "m_searchedFriendCell");
                Assert.True(searched.gameObject.activeSelf);

                searched.OnClickSendRequestFriendButton();
                GameHarness.Wait();
                // After the request, the bag holds 20003 as kRequested and the searched cell is
                // hidden again.
                Assert.Equal(20003UL, Assert.Single(game.Sent<FriendRequestRequest>()).friendUid);
                Assert.Equal((int)FriendState.kRequested, friend(20003).state);
                Assert.False(searched.gameObject.activeSelf);
            }
        }

        [Fact]
        public void SearchRefusesEmptyInputAndReportsUnknownNickname()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game, 1);
                Text toast = GameHarness.Toasts();
                // The input is still empty here, so the button only shows a toast and sends no
                // search.
                view.OnClickSearchButton();
                Assert.Equal(GameHarness.Str("message_shouldinputtargetnickname"), toast.text);
                Assert.Empty(game.Sent<FriendSearchRequest>());

                // A uid of 0 in the answer means no player matched, and that is reported by alert
                // rather than by toast.
                game.Answer("FriendSearchRequest", "{\"uid\":0}");
                GameHarness.Child<InputField>(view, "m_inputField").text = "nobody";
                view.OnClickSearchButton();
                GameHarness.Wait();
                Assert.Equal(GameHarness.Str("message_cannotfindfriendname"), GameHarness.AlertText());
            }
        }

        // The request is refused for an existing friend, myself, while a cooldown runs (hours rounded up) and with a full list.
        [Fact]
        public void FriendRequestIsRefusedForFriendSelfCooldownAndFullList()
        {
            using (GameHarness game = new GameHarness())
            {
                // Drops the closing "]}" of Players and appends players 10001 and 20009 so that
                // both resolve when searched; 10001 is then refused as myself.
                string players = Players.Substring(0, Players.Length - 2) + ",{\"uid\":10001," + Card + "},{\"uid\":20009," + Card + "}]}";
                UIFriend view = openFriends(game, 1, Friends, players);
                Text toast = GameHarness.Toasts();
                UIRequestFriendCell searched = GameHarness.Child<UIRequestFriendCell>(view, "m_searchedFriendCell");
                // Each call answers the next search with the given uid and fills the input so the
                // empty-input check passes. It then searches and presses the searched cell's
                // request button. Every refusal below stops before a request is sent.
                Action<ulong> request = uid =>
                {
                    game.Answer("FriendSearchRequest", "{\"uid\":" + uid + "}");
                    GameHarness.Child<InputField>(view, "m_inputField").text = "someone";
                    view.OnClickSearchButton();
                    GameHarness.Wait();
                    searched.OnClickSendRequestFriendButton();
                };

                request(20001);
                Assert.Equal(GameHarness.Str("message_alreadyfriend"), toast.text);
                request(10001);
                Assert.Equal(GameHarness.Str("message_cannotrequestfriendme"), toast.text);

                // The timestamp lies 9 + 2.5 hours after UtcNow as handed to GetUnixTimestamp. The
                // message expects 3, which is the 2.5 hours rounded up.
                long available = TimeUtility.GetUnixTimestamp(DateTime.UtcNow.AddHours(9 + 2.5));
                UserManager.Instance.FriendBag.AddFriendInfo(new FriendInfo { friendUid = 20009, state = (int)FriendState.kRejected, friendRequestAvailableTimestamp = available });
                request(20009);
                Assert.Equal(string.Format(GameHarness.Str("message_friendnotavailable"), 3), toast.text);

                // Adds 28 accepted friends (30000 to 30027) to the two already accepted, reaching
                // 30. The full-list message wins even though 20009's cooldown still runs, so that
                // check comes first.
                for (ulong uid = 30000; uid < 30028; uid++)
                {
                    UserManager.Instance.FriendBag.AddFriendInfo(new FriendInfo { friendUid = uid, state = (int)FriendState.kAccepted });
                }
                request(20009);
                Assert.Equal(GameHarness.Str("message_ismaxfriends"), toast.text);
                // None of the four presses reached the server.
                Assert.Empty(game.Sent<FriendRequestRequest>());
            }
        }

        // The search tab shows five recommendations: accepted friends are dropped, pending ones come last.
        [Fact]
        public void RecommendedFriendsLeaveOutFriendsAndComeFiveAtATime()
        {
            using (GameHarness game = new GameHarness())
            {
                // Seven recommended uids. In the friend list passed below, 20001 is accepted and
                // 20002 has state 1, so 20001 is dropped and 20002 goes last, leaving 20003 to
                // 20007 in the five slots.
                game.Answer("FriendRecommendRequest", "{\"recommendFriends\":[20001,20002,20003,20004,20005,20006,20007]}");
                string players = "{\"playerInfos\":[" + string.Join(",", Enumerable.Range(20001, 7).Select(u => "{\"uid\":" + u + ",\"nickname\":\"P" + u + "\"," + Card + "}")) + "]}";
                UIFriend view = openFriends(game, 1, "{\"friendInfos\":[{\"friendUid\":20001,\"state\":3},{\"friendUid\":20002,\"state\":1}]}", players);
                UIRequestFriendCell searched = GameHarness.Child<UIRequestFriendCell>(view, "m_searchedFriendCell");
                // Collects every active UIRequestFriendCell except the searched cell, which has
                // the same component type.
                string[] shown = GameHarness.All<UIRequestFriendCell>(view.transform).Where(c => c != searched && c.gameObject.activeInHierarchy)
                    .Select(c => GameHarness.Child<Text>(c, "m_textNickname").text).ToArray();
                Assert.Equal(5, shown.Length);
                // Row texts carry a prefix before the nickname, so only the part after the last
                // space is compared. Sorting makes the check ignore row order.
                Assert.Equal(new[] { "P20003", "P20004", "P20005", "P20006", "P20007" }, shown.Select(name => name.Substring(name.LastIndexOf(' ') + 1)).OrderBy(name => name));
            }
        }

        [Fact]
        public void RecommendationsGiveUpWithAnEmptyListAfterTenEmptyAnswers()
        {
            using (GameHarness game = new GameHarness())
            {
                // No answer is queued for FriendRecommendRequest, so no recommendations come back.
                // GetRecommendFriends keeps asking and calls back with an empty list after the
                // tenth request.
                game.LandSettled();
                List<PlayerInfo> page = null;
                SocialManager.Instance.GetRecommendFriends(list => page = list);
                GameHarness.StepUntil(() => page != null);
                Assert.Empty(page);
                Assert.Equal(10, game.Sent<FriendRecommendRequest>().Count);
            }
        }

        [Fact]
        public void AcceptingAndRejectingSetTheStateAndTheCooldown()
        {
            using (GameHarness game = new GameHarness())
            {
                // Tab 2 is the acceptance list, holding the pending requests from 20002 and 20003
                // in that order.
                UIFriend view = openFriends(game, 2, "{\"friendInfos\":[{\"friendUid\":20002,\"state\":2},{\"friendUid\":20003,\"state\":2}]}");
                cell<UIAcceptFriendCell>(view, "m_scrollRectAcceptance", 0).OnClickAcceptFriendButton(true);
                GameHarness.Wait();
                FriendAcceptRequest sent = Assert.Single(game.Sent<FriendAcceptRequest>());
                Assert.Equal(20002UL, sent.friendUid);
                Assert.True(sent.accept);
                Assert.Equal((int)FriendState.kAccepted, friend(20002).state);

                // Index 0 is now 20003, because the accepted 20002 has left the acceptance list.
                cell<UIAcceptFriendCell>(view, "m_scrollRectAcceptance", 0).OnClickAcceptFriendButton(false);
                GameHarness.Wait();
                Assert.Equal((int)FriendState.kRejected, friend(20003).state);
                // Rejecting starts a cooldown: AllowRequestFriend turns false, and the stored
                // timestamp lies about 33 hours ahead, give or take a tenth of an hour.
                Assert.False(UserManager.Instance.FriendBag.AllowRequestFriend(20003));
                Assert.InRange(TimeUtility.GetTimeFromTimestamp(friend(20003).friendRequestAvailableTimestamp), DateTime.UtcNow.AddHours(32.9), DateTime.UtcNow.AddHours(33.1));
            }
        }

        [Fact]
        public void AcceptingWithAFullListIsRefused()
        {
            using (GameHarness game = new GameHarness())
            {
                // Thirty accepted friends, 30000 to 30029, fill the list, and the players answer
                // gets a profile for each of them.
                string full = string.Join(",", Enumerable.Range(30000, 30).Select(u => "{\"friendUid\":" + u + ",\"state\":3}"));
                string players = Players.Substring(0, Players.Length - 2) + "," + string.Join(",", Enumerable.Range(30000, 30).Select(u => "{\"uid\":" + u + "," + Card + "}")) + "]}";
                UIFriend view = openFriends(game, 2, "{\"friendInfos\":[{\"friendUid\":20002,\"state\":2}," + full + "]}", players);
                Text toast = GameHarness.Toasts();
                // Accepting 20002 would make 31 friends, so only the toast shows and no accept
                // request is sent.
                cell<UIAcceptFriendCell>(view, "m_scrollRectAcceptance", 0).OnClickAcceptFriendButton(true);
                Assert.Equal(GameHarness.Str("message_ismaxfriends"), toast.text);
                Assert.Empty(game.Sent<FriendAcceptRequest>());
            }
        }

        // Only the confirm button deletes.
        [Fact]
        public void DeletingAFriendAsksFirst()
        {
            using (GameHarness game = new GameHarness())
            {
                UIFriend view = openFriends(game);
                // The first press only opens the confirm alert, and Cancel closes it without a
                // request.
                cell<UIFriendCell>(view, "m_scrollRectFriendList", 0).OnClickDeleteFriendButton();
                Assert.Equal(GameHarness.Str("message_deletefriendreally"), GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().CancelButtonClicked();
                Assert.Empty(game.Sent<FriendDeleteRequest>());

                cell<UIFriendCell>(view, "m_scrollRectFriendList", 0).OnClickDeleteFriendButton();
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                GameHarness.Wait();
                Assert.Equal(20001UL, Assert.Single(game.Sent<FriendDeleteRequest>()).friendUid);
                Assert.Equal((int)FriendState.kDeleted, friend(20001).state);
                // 20001 is stored as kDeleted and no longer counted, so the counter drops from 2
                // to 1.
                Assert.Equal("1 / 30", GameHarness.Child<Text>(view, "m_textNumberOfFriends").text);
            }
        }
    }
}
