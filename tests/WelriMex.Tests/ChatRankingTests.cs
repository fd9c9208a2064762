/*
 * Drives the lobby chat and the ranking and profile screens through a landed test client from
 * GameHarness, which answers named server requests with canned JSON, records what was sent, and
 * steps the engine until a condition holds. The private helpers do the shared work: land clears
 * the lobby's chat buffer, openChat, type and cells drive and read UIChat, and listen adds a
 * second chat client on a channel. Each test registers its Answer before the call that sends the
 * matching request, and clears or reads UIMain.recentChatEntityList at fixed points so that only
 * the chats sent in the test are counted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class ChatRankingTests
    {
        /// <summary>
        /// Returns a copy, not the manager's own list, so a list taken before a channel change (as
        /// at 176) keeps the old channel after the manager's hierarchy changes.
        /// </summary>
        private static List<string> channel()
        {
            return new List<string>(UIManager.Instance.ChatChanelHierarchy);
        }

        // Another player on a channel: what it hears, and a way to talk there.
        private static List<ChatEntity> listen(List<string> hierarchy, out FirebaseChatting<ChatEntity> other)
        {
            List<ChatEntity> heard = new List<ChatEntity>();
            // A separate FirebaseChatting instance stands for another client, so what it hears
            // shows what actually reached the channel rather than what the UI kept.
            other = new FirebaseChatting<ChatEntity>();
            other.registerListening(hierarchy);
            // The returned list grows as chats arrive, so callers send first and inspect it
            // afterwards.
            other.OnChatReceived += heard.Add;
            return heard;
        }

        // Lands (the client joins the chat as it starts) with the lobby's buffer of heard chats empty.
        private static UIMain land(GameHarness game)
        {
            UIMain main = game.LandSettled();
            // Chats the lobby buffered while landing are dropped here, so the exact buffer
            // contents checked at 101 and 117 come only from the test's own sends.
            UIMain.recentChatEntityList.Clear();
            return main;
        }

        private static UIChat openChat(UIMain main)
        {
            main.OnClickChatButton();
            // The cast throws if opening the chat left some other UI current.
            return (UIChat)UIManager.Instance.GetCurrentUI();
        }

        private static List<UIChatCell> cells(UIChat chat)
        {
            Transform content = GameHarness.Child<ScrollRect>(chat, "m_scrollRect").content;
            // Child order is display order, which is what the ordered message assertions at 122
            // and 196 rely on.
            return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<UIChatCell>()).ToList();
        }

        private static void type(UIChat chat, string text)
        {
            // Setting the text does not end the edit, so the chat's end-edit handler is called
            // directly before the send buttons are pressed.
            GameHarness.Child<InputField>(chat, "m_inputField").text = text;
            chat.endEditText();
        }

        // The lobby listens on LIVE/Notice, LIVE/gacha and a numbered channel 1..10, which stays current.
        [Fact]
        public void StartSubscribesToTheLiveChannels()
        {
            using (GameHarness game = new GameHarness())
            {
                land(game);
                int n = UIManager.Instance.CurrentChatChanelIndex;
                Assert.InRange(n, 1, 10);
                Assert.Equal(new[] { "LIVE", "chanel" + n }, UIManager.Instance.ChatChanelHierarchy);
                // Each message names its channel, so the order of the buffer at 101 shows that the
                // lobby heard all three subscriptions.
                foreach (string name in new[] { "Notice", "gacha", "chanel" + n })
                {
                    // A fresh client sends each chat, so the lobby hears these as chats from
                    // another client.
                    new FirebaseChatting<ChatEntity>().sendChat(new List<string> { "LIVE", name }, new ChatEntity { chatType = ChatType.kUserChat, message = name });
                }
                Assert.Equal(new[] { "Notice", "gacha", "chanel" + n }, UIMain.recentChatEntityList.Select(c => c.message));
            }
        }

        // Chats heard in the lobby are shown when the panel opens; notices get no line.
        [Fact]
        public void ChatPanelShowsBufferedAndLiveChatsButNoNotices()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = land(game);
                FirebaseChatting<ChatEntity> other;
                listen(channel(), out other);
                // Sent before the panel opens, so this chat can only come from the lobby's buffer.
                other.sendChat(channel(), new ChatEntity { chatType = ChatType.kUserChat, uid = 20001, nickName = "A", message = "hi" });
                UIChat chat = openChat(main);
                Assert.Equal("채널 : " + UIManager.Instance.CurrentChatChanelIndex, GameHarness.Child<Text>(chat, "m_textChanel").text);
                // Opening the panel moves the buffered chats into it and empties the buffer.
                Assert.Empty(UIMain.recentChatEntityList);

                // The notice is sent after opening and must not add a cell; the monster-card chat
                // does, and at 124 it is shown with the notice object.
                other.sendChat(channel(), new ChatEntity { chatType = ChatType.kNotice, message = "maintenance" });
                other.sendChat(channel(), new ChatEntity { chatType = ChatType.kMonsterCardGet, nickName = "B", message = "got a card" });
                List<UIChatCell> lines = cells(chat);
                Assert.Equal(new[] { "hi", "got a card" }, lines.Select(c => c.chatEntity.message));
                Assert.True(lines[0].transform.Find("m_objectOtherUserChat").gameObject.activeSelf);
                Assert.True(lines[1].transform.Find("m_objectNotice").gameObject.activeSelf);
            }
        }

        [Fact]
        public void SentChatReachesTheChannelWithMyNameAndCard()
        {
            using (GameHarness game = new GameHarness())
            {
                UIChat chat = openChat(land(game));
                FirebaseChatting<ChatEntity> other;
                // Listening starts after opening, so the only chat heard is the one typed below.
                List<ChatEntity> heard = listen(channel(), out other);
                type(chat, "hello");
                chat.OnClickChatEnter();
                ChatEntity sent = Assert.Single(heard);
                // The four sent fields are compared as one tuple: type, the test user's uid 10001,
                // the text and dataId 1001.
                Assert.Equal((ChatType.kUserChat, 10001UL, "hello", 1001), (sent.chatType, sent.uid, sent.message, sent.dataId));
                Assert.Equal(UserManager.Instance.UserProperty.name, sent.nickName);
                Assert.True(cells(chat).Single(c => c.chatEntity == sent).transform.Find("m_objectMyChat").gameObject.activeSelf);
                // The input field is cleared once the chat has gone out.
                Assert.Equal("", GameHarness.Child<InputField>(chat, "m_inputField").text);
            }
        }

        // Empty, too long (over chat_message_limit_length) and too soon (chat_message_limit_time) send nothing.
        [Fact]
        public void EmptyTooLongAndTooSoonChatsAreNotSent()
        {
            using (GameHarness game = new GameHarness())
            {
                UIChat chat = openChat(land(game));
                Text toast = GameHarness.Toasts();
                FirebaseChatting<ChatEntity> other;
                List<ChatEntity> heard = listen(channel(), out other);
                // Nothing has been typed yet, so this press tries to send an empty message.
                chat.OnClickChatEnter();
                // A 61-character message, which the comment above counts as too long and which
                // raises the too-long toast.
                type(chat, new string('a', 61));
                chat.OnClickChatEnter();
                Assert.Equal(GameHarness.Str("message_chattoolong"), toast.text);
                type(chat, "first");
                // With no engine step between the two sends, "second" falls inside the time limit
                // set after "first".
                chat.OnClickChatEnter();
                type(chat, "second");
                chat.OnClickChatEnter();
                // Only "first" was heard, so the empty and the too-long tries never reached the
                // channel either.
                Assert.Equal(new[] { "first" }, heard.Select(c => c.message));
            }
        }

        // Typed channels must be 1..10; a new one moves the listening to LIVE/chanelN.
        [Fact]
        public void ChangingChannelChecksTheNumberAndMovesTheListening()
        {
            using (GameHarness game = new GameHarness())
            {
                UIChat chat = openChat(land(game));
                Text toast = GameHarness.Toasts();
                List<string> before = channel();
                // The next channel, wrapping so it stays in 1..10 and always differs from the
                // current one: 3 gives 4, and 10 gives 10 % 10 + 1 = 1.
                int target = UIManager.Instance.CurrentChatChanelIndex % 10 + 1;
                chat.OnClickChanelChangeButton();
                // "12" is outside 1..10, so this change must toast and leave the listening where
                // it was.
                GameHarness.Child<InputField>(chat, "m_chanelInputField").text = "12";
                chat.endEventChanelChange();
                chat.OnClickChangeChanel();
                Assert.Equal(GameHarness.Str("message_notcorrectchanelnumber"), toast.text);
                Assert.Equal(before, channel());

                GameHarness.Child<InputField>(chat, "m_chanelInputField").text = target.ToString();
                chat.endEventChanelChange();
                chat.OnClickChangeChanel();
                Assert.Equal(new[] { "LIVE", "chanel" + target }, channel());
                Assert.Equal("채널 : " + target, GameHarness.Child<Text>(chat, "m_textChanel").text);
                Assert.False(GameHarness.Child<Transform>(chat, "m_popupChangeChanel").gameObject.activeSelf);
                // Changing the channel empties the chat list.
                Assert.Empty(cells(chat));

                UIMain.recentChatEntityList.Clear();
                // A chat on the old channel must not appear in the panel after the move, while one
                // on the new channel must.
                new FirebaseChatting<ChatEntity>().sendChat(before, new ChatEntity { chatType = ChatType.kUserChat, message = "old" });
                new FirebaseChatting<ChatEntity>().sendChat(channel(), new ChatEntity { chatType = ChatType.kUserChat, message = "new" });
                Assert.Equal(new[] { "new" }, cells(chat).Select(c => c.chatEntity.message));
            }
        }

        // A range fills the cache by rank; a lone uid-0 row means no data; my rank in the top 50 drops the cached top 50.
        [Fact]
        public void InfiniteLeaderboardFillsTheCacheByRank()
        {
            using (GameHarness game = new GameHarness())
            {
                game.LandSettled();
                RankingManager ranking = RankingManager.Instance;
                // Two rows, ranks 1 and 2; the request below asks for ranks 1 to 3.
                game.Answer("BattleInfiniteRankingRequest", "{\"rankingInfos\":[{\"uid\":20001,\"ranking\":1,\"score\":30},{\"uid\":20002,\"ranking\":2,\"score\":20}]}");
                string error = null;
                ranking.RequestBattleInfiniteRanking(1, 3, e => error = e);
                // The callback's error string is non-null only once the answer is handled; ""
                // means success.
                GameHarness.StepUntil(() => error != null);
                BattleInfiniteRankingRequest sent = Assert.Single(game.Sent<BattleInfiniteRankingRequest>());
                // Both bounds are cast to long so the tuple compares no matter which integer type
                // the fields use.
                Assert.Equal((1L, 3L), ((long)sent.start, (long)sent.stop));
                Assert.Equal("", error);
                Assert.Equal(2L, ranking.FindPlayerInfiniteDungeonRanking(20002));

                // A rank of 40 is inside the top 50, so the cached InfiniteBattle entries are
                // dropped.
                ranking.BattleInfiniteMyRanking = 40;
                Assert.Empty(ranking.RankingDict[RankingManager.RankingType.InfiniteBattle]);

                game.Answer("BattleInfiniteRankingRequest", "{\"rankingInfos\":[{\"uid\":0}]}");
                // Reset so StepUntil waits for this second callback rather than the first one's
                // value.
                error = null;
                ranking.RequestBattleInfiniteRanking(1, 3, e => error = e);
                GameHarness.StepUntil(() => error != null);
                // An answer whose only row has uid 0 is reported as no data, not as an empty
                // success.
                Assert.Equal("Empty data.", error);
            }
        }

        private static UIUserProfilePopup showProfile(GameHarness game, ulong uid)
        {
            // The profile card id 7 and the current character id 1 match the lists below, so the
            // popup can find both.
            PlayerInfo player = new PlayerInfo
            {
                uid = uid, nickname = "A", level = 3, profileMonsterCardId = 7, currentCharacterId = 1,
                monsterCardInfos = new List<MonsterCardInfo> { new MonsterCardInfo { cardId = 7, dataId = 1001, grade = 1, level = 1 } },
                characterInfos = new List<CharacterInfo> { new CharacterInfo { characterId = 1, dataId = 1 } },
                spinboardInfos = new List<SpinboardInfo>(), monsterCardDeckInfos = new List<MonsterCardDeckInfo>()
            };
            UIManager.Instance.PopupController.DisplayUserProfilePopup(player);
            Transform popups = GameObject.Find("PopupCanvas").transform;
            // Each call adds a popup, so the last UIUserProfilePopup child is the newest; Last
            // throws if there is none.
            return Enumerable.Range(0, popups.childCount).Select(i => popups.GetChild(i).GetComponent<UIUserProfilePopup>()).Last(p => p != null);
        }

        // A player's rank is asked once and then read from the cache; an empty answer shows "nothing".
        [Fact]
        public void ProfileShowsThePlayersInfiniteRank()
        {
            using (GameHarness game = new GameHarness())
            {
                game.LandSettled();
                game.Answer("BattleInfiniteUserRankingRequest", "{\"rankingInfos\":[{\"uid\":20001,\"ranking\":7,\"score\":30}]}");
                // The profile also needs the guild request answered, so an empty reply is
                // registered here.
                game.Answer("GuildUserDataRequest", "{}");
                string expected = string.Format("{0} : 7{1}", GameHarness.Str("static_infiniteranking"), GameHarness.Str("static_rankingunit"));
                Text label = GameHarness.Child<Text>(showProfile(game, 20001), "m_textInfiniteDungeonRanking");
                GameHarness.StepUntil(() => label.text == expected);
                // One request was sent, asking for just this player's uid.
                Assert.Equal(new ulong[] { 20001 }, Assert.Single(game.Sent<BattleInfiniteUserRankingRequest>()).uids);

                label = GameHarness.Child<Text>(showProfile(game, 20001), "m_textInfiniteDungeonRanking");
                GameHarness.StepUntil(() => label.text == expected);
                // A second profile for the same uid reads the cached rank and sends no further
                // request.
                Assert.Single(game.Sent<BattleInfiniteUserRankingRequest>());

                game.Answer("BattleInfiniteUserRankingRequest", "{\"rankingInfos\":[{\"uid\":0}]}");
                label = GameHarness.Child<Text>(showProfile(game, 20002), "m_textInfiniteDungeonRanking");
                // For a lone uid-0 row the label shows the "nothing" string instead of a rank.
                GameHarness.StepUntil(() => label.text == GameHarness.Str("static_nothing"));
            }
        }

        // A player's guild that comes without member rows is still kept, and the profile's guild line ends.
        [Fact]
        public void ProfileKeepsAGuildThatCameWithoutMemberRows()
        {
            using (GameHarness game = new GameHarness())
            {
                game.LandSettled();
                // The guild comes without memberInfos.
                game.Answer("GuildUserDataRequest", "{\"guildInfos\":[{\"guildId\":500,\"name\":\"Wolves\",\"emblem\":2,\"admin\":20001}]}");
                Text label = GameHarness.Child<Text>(showProfile(game, 20001), "m_textGuildName");
                GameHarness.StepUntil(() => label.text == GameHarness.Str("static_nothing"));
                // The guild is still stored under its id 500 even with no member rows.
                Assert.True(SocialManager.Instance.GuildInfoDict.ContainsKey(500));
                // The loading indicator is off, so the guild lookup finished rather than hanging.
                Assert.False(UIIndicator.IsEnable());
            }
        }

        // The guild screen's ranking view shows five rows a page up to 50, weekly first, all-time on request,
        // each under its own label.
        [Fact]
        public void GuildRankingPagesByFiveBetweenTheFirstAndTheFiftiethRank()
        {
            using (GameHarness game = new GameHarness())
            {
                // Fifty ranking rows for ranks 1..50 whose uids 601..650 equal the guild ids
                // answered on the next line, so each rank finds its guild G1..G50.
                game.Answer("GuildRankingRangeRequest", "{\"rankingInfos\":[" + string.Join(",", Enumerable.Range(1, 50).Select(r => "{\"uid\":" + (600 + r) + ",\"ranking\":" + r + "}")) + "]}");
                game.Answer("GuildDataRequest", "{\"guildInfos\":[" + string.Join(",", Enumerable.Range(1, 50).Select(r => "{\"guildId\":" + (600 + r) + ",\"name\":\"G" + r + "\",\"emblem\":1,\"admin\":10001}")) + "]}");
                game.Answer("PlayerDataRequest", "{\"playerInfos\":[{\"uid\":10001,\"nickname\":\"Tester\"}]}");
                game.Answer("GuildUserDataRequest", "{\"guildInfos\":[{\"guildId\":500,\"name\":\"Wolves\",\"emblem\":2,\"admin\":10001}],\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":3}]}");
                // Every answer is registered before landing, so the requests made while opening
                // the guild screen find them.
                game.LandSettled();
                UIGuildMainView main = ((UIGuild)UIManager.Instance.Open(UIType.kGuild)).GetMainView();
                // The guild screen sends its user-data request only after some steps, so the test
                // waits for it before opening the ranking.
                GameHarness.StepUntil(() => game.Sent<GuildUserDataRequest>().Count > 0);
                GameHarness.Wait();
                main.OnClickGuildRankingButton();
                GameHarness.Wait();
                UIGuildRankingView view = GameHarness.Child<UIGuildRankingView>(main, "m_rankingView");
                // Only active cells count, so cells kept but hidden on a short page are ignored.
                Func<string[]> rows = () => GameHarness.All<UIGuildRankingCell>(view.transform).Where(c => c.gameObject.activeSelf)
                    .Select(c => GameHarness.Child<Text>(c, "m_textRank").text).ToArray();
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, rows());
                Assert.Equal(GameHarness.Str("static_weekly"), GameHarness.Child<Text>(view, "m_textCurrentRankingType").text);
                Text toast = GameHarness.Toasts();
                GuildRankingRangeRequest first = game.Sent<GuildRankingRangeRequest>().Last();
                // The first page asks for ranks 1 to 5 of the weekly ranking.
                Assert.Equal((1L, 5L, (uint)GuildRankingType.kWeekly), (first.start, first.stop, first.rankingType));
                // There is nothing before page 1, so this only toasts.
                view.DisplayBeforeRank();
                Assert.Equal(GameHarness.Str("message_firstpage"), toast.text);

                for (int page = 2; page <= 10; page++)
                {
                    view.DisplayNextRank();
                    GameHarness.Wait();
                    Assert.Equal(page + " " + GameHarness.Str("static_page"), GameHarness.Child<Text>(view, "m_textCurrentPage").text);
                    // A page p ends at rank p * 5; page 10 ends at rank 50, fetched as ranks 46 to
                    // 50 (checked at 317).
                    Assert.Equal((page * 5).ToString(), rows().Last());
                }
                GuildRankingRangeRequest last = game.Sent<GuildRankingRangeRequest>().Last();
                Assert.Equal((46L, 50L), (last.start, last.stop));
                int sent = game.Sent<GuildRankingRangeRequest>().Count;
                view.DisplayNextRank();
                Assert.Equal(GameHarness.Str("message_lastpage"), toast.text);
                // Going past page 10 toasts and sends no request.
                Assert.Equal(sent, game.Sent<GuildRankingRangeRequest>().Count);

                view.OnSelectRankingTypeButton((int)UIGuildRankingView.UIRankingType.Total);
                GameHarness.Wait();
                GuildRankingRangeRequest total = game.Sent<GuildRankingRangeRequest>().Last();
                // Switching to the all-time ranking starts again at ranks 1 to 5 with the all-time
                // type.
                Assert.Equal((1L, 5L, (uint)GuildRankingType.kAlltime), (total.start, total.stop, total.rankingType));
                Assert.Equal(5, rows().Length);
                Assert.Equal("전체", GameHarness.Child<Text>(view, "m_textCurrentRankingType").text);
            }
        }
    }
}
