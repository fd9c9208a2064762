/*
 * Drives the guild screen through GameHarness. Each test queues canned JSON answers by request
 * name and opens UIGuild through openGuild. It then presses handlers on the main view, its
 * sub-views, cells and popups directly. Finally it checks the requests in game.Sent, the alert or
 * toast text, the state in SocialManager and UserManager, and which objects are active. Player
 * 10001 is me; guildOf gives my member row a memberType of 1 for master tests, or 3 with Boss
 * (20001) as admin. An answer only counts if queued before the call that sends its request.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class GuildTests
    {
        /// <summary>
        /// Four players: Tester (10001), Boss (20001), Cara (20005) and Dan (20006). Each carries
        /// the full Profile, so any of them can open the profile popup.
        /// </summary>
        private const string Players = "{\"playerInfos\":[" + "{\"uid\":10001,\"nickname\":\"Tester\"," + Profile + "},{\"uid\":20001,\"nickname\":\"Boss\"," + Profile
            + "},{\"uid\":20005,\"nickname\":\"Cara\"," + Profile + "},{\"uid\":20006,\"nickname\":\"Dan\"," + Profile + "}]}";

        // What a player's profile popup draws: a character, a spin board and a deck card.
        private const string Profile = "\"level\":3,\"profileMonsterCardId\":7,\"monsterCardInfos\":[{\"cardId\":7,\"dataId\":1001,\"grade\":1,\"level\":1}],"
            + "\"characterInfos\":[{\"characterId\":1,\"dataId\":1}],\"currentCharacterId\":1,\"spinboardInfos\":[{\"spinboardId\":1,\"dataId\":1,\"level\":1}],"
            + "\"currentSpinboardId\":1,\"monsterCardDeckInfos\":[{\"deckId\":1,\"symbol\":1,\"cardId\":7}]";

        /// <summary>
        /// Answer for GuildUserDataRequest: guild 500 named Wolves, with description old, emblem 2,
        /// 1200 points and the given admin. It also holds my own member row with the given
        /// memberType and 7 guild points.
        /// </summary>
        private static string guildOf(int memberType, ulong admin = 10001)
        {
            return "{\"guildInfos\":[{\"guildId\":500,\"name\":\"Wolves\",\"desc\":\"old\",\"emblem\":2,\"admin\":" + admin + ",\"member\":2,\"point\":1200}],"
                + "\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":" + memberType + ",\"guildPoint\":7,\"guildRaidTimestamp\":4102444800}]}";
        }

        // Lands and opens the guild screen, which loads my guild (GuildUserDataRequest) and its members (by default
        // my own row of guildUserData).
        private static UIGuild openGuild(GameHarness game, string guildUserData, bool newMember = false, string members = null)
        {
            // Every answer is queued before landing and opening, because opening the screen sends
            // these requests. The members answer defaults to guildUserData, whose memberInfos hold
            // only my row.
            game.Answer("PlayerDataRequest", Players);
            game.Answer("GuildUserDataRequest", guildUserData);
            game.Answer("GuildMemberDataRequest", members ?? guildUserData);
            game.Answer("GuildDataRequest", "{\"guildInfos\":[{\"guildId\":500,\"name\":\"Wolves\",\"desc\":\"old\",\"emblem\":2,\"admin\":10001,\"member\":2,\"point\":1200}]}");
            game.LandSettled();
            // A stored 0 makes the screen treat me as newly accepted and show the acceptance
            // alert; the other tests store 1 so no alert covers the view.
            PlayerPrefs.SetInt("userisguildmember_10001", newMember ? 0 : 1);
            UIGuild view = (UIGuild)UIManager.Instance.Open(UIType.kGuild);
            // Waits until the screen has actually sent its GuildUserDataRequest, then lets the
            // remaining loads finish.
            GameHarness.StepUntil(() => game.Sent<GuildUserDataRequest>().Count > 0);
            GameHarness.Wait();
            return view;
        }

        private static UIGuildNotYetJoinedGuild notJoined(UIGuild view)
        {
            return GameHarness.Child<UIGuildNotYetJoinedGuild>(view, "m_notYetJoinedGuildView");
        }

        [Fact]
        public void OpeningTheGuildShowsMyGuildAndTellsANewMemberOnce()
        {
            using (GameHarness game = new GameHarness())
            {
                // As a type-1 member flagged as new: guild 500 and emblem 2 are loaded and one
                // GuildJoinRequestDataRequest is sent. The main view replaces the join screen and
                // the acceptance alert shows.
                UIGuild view = openGuild(game, guildOf(1), true);
                Assert.Equal(500UL, SocialManager.Instance.MyGuildInfo.guildId);
                Assert.Equal(2, SocialManager.Instance.GetMyGuildEmblemDataId());
                Assert.Single(game.Sent<GuildJoinRequestDataRequest>());
                Assert.True(view.GetMainView().gameObject.activeSelf);
                Assert.False(notJoined(view).gameObject.activeSelf);
                Assert.Equal(GameHarness.Str("message_acceptedrequestedguild"), GameHarness.AlertText());
            }
        }

        [Fact]
        public void WithoutAGuildEverythingIsResetAndTheJoinScreenShows()
        {
            using (GameHarness game = new GameHarness())
            {
                // The first open loads guild 500. The second open gets guildId 0 and uid 0, which
                // counts as having no guild, so everything loaded by the first open must be
                // cleared.
                openGuild(game, guildOf(3)).Close();
                game.Answer("GuildUserDataRequest", "{\"guildInfos\":[{\"guildId\":0}],\"memberInfos\":[{\"uid\":0}]}");
                UIGuild view = (UIGuild)UIManager.Instance.Open(UIType.kGuild);
                // There are two GuildUserDataRequests in all, one per open, and the closing
                // indicator marks the end of the second load.
                GameHarness.StepUntil(() => game.Sent<GuildUserDataRequest>().Count == 2 && !UIIndicator.IsEnable());
                Assert.Null(SocialManager.Instance.MyGuildInfo);
                Assert.Null(SocialManager.Instance.MyGuildMemberInfo);
                Assert.Empty(SocialManager.Instance.TotalGuildMemberList);
                Assert.Equal(0, SocialManager.Instance.GetMyGuildEmblemDataId());
                Assert.True(notJoined(view).gameObject.activeSelf);
                Assert.False(view.GetMainView().gameObject.activeSelf);
            }
        }

        // An empty name or a blank description sends nothing; the emblem picked in the guild screen's picker goes
        // with the form; the new guild's main view shows.
        [Fact]
        public void CreatingAGuildSendsTheFormAndShowsTheNewGuild()
        {
            using (GameHarness game = new GameHarness())
            {
                // The empty answer leaves me without a guild, so the join screen shows. The next
                // GuildUserDataRequest, sent after creating, returns guild 500 with me as type 1.
                UIGuild view = openGuild(game, "{}");
                game.Answer("GuildUserDataRequest", guildOf(1));
                UIGuildNotYetJoinedGuild join = notJoined(view);
                join.OnClickCreateGuildButton();
                join.OnClickEmblemButton();
                UIGuildSelectEmblemIconView picker = view.GetSelectEmblemIconView();
                Assert.True(picker.IsEnabled());
                // Picks the emblem icon whose id is 3; the done button closes the picker, and that
                // id goes with the create request.
                GameHarness.All<UIGuildSelectEmblemIcon>(picker.transform).Single(icon => icon.GetId() == 3).OnPointerClick(null);
                picker.OnClickSelectDoneButton();
                Assert.False(picker.IsEnabled());
                // The form is sent first with both inputs empty, then with a name and a one-space
                // description. Neither press sends GuildCreateRequest, so a whitespace-only
                // description counts as blank.
                join.OnClickCreateViewOkayButton();
                GameHarness.Child<InputField>(join, "m_inputFieldGuildName").text = "Wolves";
                GameHarness.Child<InputField>(join, "m_inputFieldGuildDescription").text = " ";
                join.OnClickCreateViewOkayButton();
                GameHarness.Wait();
                Assert.Empty(game.Sent<GuildCreateRequest>());
                GameHarness.Child<InputField>(join, "m_inputFieldGuildDescription").text = "old";
                // Only now are both fields filled. The loop waits until MyGuildInfo is loaded from
                // the queued answer.
                join.OnClickCreateViewOkayButton();
                GameHarness.StepUntil(() => SocialManager.Instance.MyGuildInfo != null);
                GameHarness.Wait();
                GuildCreateRequest sent = Assert.Single(game.Sent<GuildCreateRequest>());
                Assert.Equal(("Wolves", "old", 3U), (sent.name, sent.desc, sent.emblem));
                Assert.True(view.GetMainView().gameObject.activeSelf);
            }
        }

        // An applied row hides its apply button and that button's label.
        [Fact]
        public void FoundGuildCanBeAppliedToAndCancelled()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuild view = openGuild(game, "{}");
                // The search finds one guild, Bears (600), with Boss as admin. Its row is added as
                // the last child under the same parent as the row template.
                game.Answer("GuildSearchRequest", "{\"guildInfo\":{\"guildId\":600,\"name\":\"Bears\",\"admin\":20001,\"emblem\":1}}");
                UIGuildNotYetJoinedGuild join = notJoined(view);
                GameHarness.Child<InputField>(join, "m_inputFieldSearch").text = "Bears";
                join.OnClickSearchButton();
                GameHarness.Wait();
                Assert.Equal("Bears", Assert.Single(game.Sent<GuildSearchRequest>()).name);
                Transform list = GameHarness.Child<Transform>(join, "m_cellTemplate").parent;
                UIGuildRegisterGuildCell cell = list.GetChild(list.childCount - 1).GetComponent<UIGuildRegisterGuildCell>();

                // Applying records guild 600 in MyGuildJoinInfos and swaps the row's apply label
                // for a cancel button. Cancelling empties the list and brings the label back.
                cell.OnClickRegisterButton();
                GameHarness.Wait();
                Assert.Equal(600UL, Assert.Single(game.Sent<GuildJoinRequest>()).guildId);
                Assert.Equal(600UL, Assert.Single(SocialManager.Instance.MyGuildJoinInfos).guildId);
                Assert.True(GameHarness.Child<Transform>(cell, "m_objectCancelButton").gameObject.activeSelf);
                Assert.False(GameHarness.Child<Text>(cell, "m_textRegisterButton").gameObject.activeInHierarchy);

                cell.OnClickCancelButton();
                GameHarness.Wait();
                Assert.Equal(600UL, Assert.Single(game.Sent<GuildJoinCancelRequest>()).guildId);
                Assert.Empty(SocialManager.Instance.MyGuildJoinInfos);
                Assert.True(GameHarness.Child<Text>(cell, "m_textRegisterButton").gameObject.activeInHierarchy);

                // My applications, listed with their cancel buttons; a row's information button tells of the guild.
                game.Answer("GuildJoinDataRequest", "{\"joinInfos\":[{\"guildId\":600,\"uid\":10001}]}");
                // This GuildDataRequest answer supplies the description that the information popup
                // shows for the applied guild.
                game.Answer("GuildDataRequest", "{\"guildInfos\":[{\"guildId\":600,\"name\":\"Bears\",\"desc\":\"We hunt\",\"admin\":20001,\"emblem\":1}]}");
                join.OnClickMyRequestedGuildsButton();
                GameHarness.Wait();
                // Once the list shows my applications, a single row stays active: guild 600 with
                // its cancel button.
                UIGuildRegisterGuildCell applied = GameHarness.All<UIGuildRegisterGuildCell>(list).Single(c => c.gameObject.activeSelf);
                Assert.EndsWith("Bears", GameHarness.Child<Text>(applied, "m_textName").text);
                Assert.True(GameHarness.Child<Transform>(applied, "m_objectCancelButton").gameObject.activeSelf);
                applied.OnClickInfomationButton();
                UIContentsDescriptionPopup about = GameHarness.Popup<UIContentsDescriptionPopup>();
                Assert.Equal(("Bears", "We hunt"), (GameHarness.Child<Text>(about, "m_textTitle").text, GameHarness.Child<Text>(about, "m_textDescription").text));
            }
        }

        [Fact]
        public void UnknownGuildNameIsReportedAndTenApplicationsAreTheLimit()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuild view = openGuild(game, "{}");
                Text toast = GameHarness.Toasts();
                // A guildId of 0 in the answer means no guild matched, which is reported by toast.
                game.Answer("GuildSearchRequest", "{\"guildInfo\":{\"guildId\":0}}");
                notJoined(view).OnClickSearchButton();
                GameHarness.Wait();
                Assert.Equal(GameHarness.Str("message_searchguildfailed"), toast.text);

                // Nine pending applications of mine, to guilds 601 to 609. The empty
                // GuildDataRequest answer gives no details for them.
                game.Answer("GuildJoinDataRequest", "{\"joinInfos\":[" + string.Join(",", Enumerable.Range(601, 9).Select(g => "{\"guildId\":" + g + ",\"uid\":10001}")) + "]}");
                game.Answer("GuildDataRequest", "{}");
                string done = null;
                // The loop waits for the callback to set done to a non-null value. Nine
                // applications still leave room for one more.
                SocialManager.Instance.RequestMyRequestedGuildList(error => done = error);
                GameHarness.StepUntil(() => done != null);
                Assert.True(SocialManager.Instance.CanRequestJoinGuild());
                // Concatenating a null or empty error gives exactly "joined", so the wait ends
                // only on a clean result. This tenth application reaches the limit.
                SocialManager.Instance.RequestJoinGuild(700, error => done = error + "joined");
                GameHarness.StepUntil(() => done == "joined");
                Assert.False(SocialManager.Instance.CanRequestJoinGuild());
            }
        }

        // Member and applicant rows open the profile popup with the guild's actions: an accepted applicant
        // becomes a plain member (type 3) and leaves the applicant list; the master kicks a member.
        [Fact]
        public void MasterAcceptsAnApplicantAndKicksAMemberFromTheirProfiles()
        {
            using (GameHarness game = new GameHarness())
            {
                // Cara and Dan have applied to guild 500. The answer is queued before opening so
                // that the master's load picks it up.
                game.Answer("GuildJoinRequestDataRequest", "{\"joinInfos\":[{\"guildId\":500,\"uid\":20005},{\"guildId\":500,\"uid\":20006}]}");
                UIGuildMainView main = openGuild(game, guildOf(1), false, "{\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":1},{\"uid\":20001,\"guildId\":500,\"memberType\":3}]}").GetMainView();
                main.Tab((int)UIGuildMainView.TabType.Members);
                GameHarness.Wait();
                // Opens the profile popup from the active member cell whose name ends with the
                // given nickname; applicants are found among these cells too.
                Func<string, UIUserProfilePopup> profile = name =>
                {
                    GameHarness.All<UIGuildMemberCell>(main.transform).Single(c => c.gameObject.activeSelf && GameHarness.Child<Text>(c, "m_textName").text.EndsWith(name)).OnClickProfileButton();
                    return GameHarness.Popup<UIUserProfilePopup>();
                };
                // True when the named button object inside the popup is active.
                Func<UIUserProfilePopup, string, bool> shows = (popup, button) => GameHarness.Child<Transform>(popup, button).gameObject.activeSelf;

                // Counts raises of the static MyGuildJoinInfoListToMyGuildChanged event. The
                // finally block removes the handler so it cannot outlive this test.
                int changed = 0;
                Action onChanged = () => changed++;
                SocialManager.MyGuildJoinInfoListToMyGuildChanged += onChanged;
                try
                {
                    UIUserProfilePopup applicant = profile("Cara");
                    // An applicant's profile offers accept and reject but no kick.
                    Assert.True(shows(applicant, "m_objectAcceptGuildMemberButton") && shows(applicant, "m_objectRejectGuildMemberButton"));
                    Assert.False(shows(applicant, "m_objectKickGuildMemberButton"));
                    applicant.OnClickAcceptGuildMemberButton();
                    GameHarness.StepUntil(() => game.Sent<GuildJoinAcceptRequest>().Count == 1 && !UIIndicator.IsEnable());
                    GuildJoinAcceptRequest sent = Assert.Single(game.Sent<GuildJoinAcceptRequest>());
                    Assert.Equal((20005UL, true), (sent.uid, sent.accept));
                    // Accepting sends uid 20005 with accept true. Cara joins the member list as
                    // type 3, only Dan remains among the applicants, and the event fires once.
                    Assert.Equal(3U, SocialManager.Instance.TotalGuildMemberList.Single(m => m.uid == 20005).memberType);
                    Assert.Equal(20006UL, Assert.Single(SocialManager.Instance.GuildJoinInfoListToMyGuild).uid);
                    Assert.Equal(1, changed);
                    applicant.CancelButtonClicked();
                }
                finally
                {
                    SocialManager.MyGuildJoinInfoListToMyGuildChanged -= onChanged;
                }

                UIUserProfilePopup member = profile("Boss");
                Assert.True(shows(member, "m_objectKickGuildMemberButton"));
                // Queued before the kick, so the member reload after the ban lists only me and
                // Boss's row disappears.
                game.Answer("GuildMemberDataRequest", "{\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":1}]}");
                member.OnClickKickGuildMemberButton();
                GameHarness.StepUntil(() => game.Sent<GuildBanRequest>().Count == 1 && !UIIndicator.IsEnable());
                Assert.Equal(20001UL, Assert.Single(game.Sent<GuildBanRequest>()).uid);
                Assert.Null(SocialManager.Instance.FindGuildMemberInfo(20001));
                Assert.DoesNotContain(GameHarness.All<UIGuildMemberCell>(main.transform), c => c.gameObject.activeSelf && GameHarness.Child<Text>(c, "m_textName").text.EndsWith("Boss"));
            }
        }

        // Opening the guild loads its members, so the master hands the guild on from the information button.
        [Fact]
        public void OpeningTheGuildLoadsItsMembersForTheMasterPicker()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuildMainView main = openGuild(game, guildOf(1), false, "{\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":1},{\"uid\":20001,\"guildId\":500,\"memberType\":3}]}").GetMainView();
                // The information button is pressed before the change-master button.
                main.OnClickGuildInformationButton();
                main.OnClickChangeGuildMasterButton();
                UIGuildChangeGuildMasterView picker = GameHarness.Child<UIGuildChangeGuildMasterView>(main, "m_changeGuildMasterView");
                picker.OnClickMemberButton(0);
                picker.OnClickChangeButton();
                GameHarness.Wait();
                Assert.Equal(20001UL, Assert.Single(game.Sent<GuildAdminChangeRequest>()).uid);
            }
        }

        // The sub-master picker lists the other members by nickname, and a press picks that row.
        [Fact]
        public void SubMasterPickerListsTheOtherMembersByNickname()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuildMainView main = openGuild(game, guildOf(1), false, "{\"memberInfos\":[{\"uid\":10001,\"guildId\":500,\"memberType\":1},"
                    + "{\"uid\":20001,\"guildId\":500,\"memberType\":3},{\"uid\":20005,\"guildId\":500,\"memberType\":3}]}").GetMainView();
                main.OnClickChangeGuildSubMasterButton();
                UIGuildChangeGuildSubMasterView picker = GameHarness.Child<UIGuildChangeGuildSubMasterView>(main, "m_changeGuildSubMasterView");
                // The picker lists the nicknames of members other than me, one per line. Empty
                // lines and surrounding spaces are dropped before comparing.
                Assert.Equal(new[] { "Boss", "Cara" }, GameHarness.Child<Text>(picker, "m_textMembers").text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
                // Index 1 is Cara, who is shown as the selected member. Pressing change with true
                // makes her sub-master.
                picker.OnClickMemberButton(1);
                Assert.Equal("Cara", GameHarness.Child<Text>(picker, "m_textSelectedMember").text);
                picker.OnClickChangeButton(true);
                GameHarness.Wait();
                GuildSubAdminChangeRequest sent = Assert.Single(game.Sent<GuildSubAdminChangeRequest>());
                Assert.Equal((20005UL, true), (sent.uid, sent.isSubAdmin));
            }
        }

        // The master's settings: emblem from the picker (first one preselected), name for cash, description only
        // when it changed.
        [Fact]
        public void MasterChangesEmblemNameAndDescription()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuild view = openGuild(game, guildOf(1));
                UIGuildMainView main = view.GetMainView();
                main.OnClickGuildInformationButton();
                // As master, the information button shows the master's variant of the simple view.
                Assert.True(GameHarness.Child<Transform>(main, "m_simpleViewForMaster").gameObject.activeSelf);
                main.OnClickChangeEmblemButton();
                // Pressing done without picking an icon sends the preselected first emblem, id 1,
                // and the stored emblem follows.
                GameHarness.Child<UIGuildSelectEmblemIconView>(main, "m_selectEmblemIconView").OnClickSelectDoneButton();
                GameHarness.Wait();
                Assert.Equal(1U, Assert.Single(game.Sent<GuildEmblemChangeRequest>()).emblem);
                Assert.Equal(1, SocialManager.Instance.GetMyGuildEmblemDataId());

                main.OnClickChangeGuildNameButton();
                UIGuildChangeGuildNameView nameView = GameHarness.Child<UIGuildChangeGuildNameView>(main, "m_changeGuildNameView");
                GameHarness.Child<InputField>(nameView, "m_inputFieldName").text = "Lions";
                nameView.OnClickChangeButton();
                GameHarness.Wait();
                Assert.Equal("Lions", SocialManager.Instance.MyGuildInfo.name);
                // The rename is paid in cash and leaves Cash at 200; MyGuildInfo takes the new
                // name.
                Assert.Equal(200, (int)UserManager.Instance.Cash);

                // Passing the current description sends nothing. A changed text sends
                // GuildDescChangeRequest and updates MyGuildInfo.
                main.OnChangeGuildDescription("old");
                Assert.Empty(game.Sent<GuildDescChangeRequest>());
                main.OnChangeGuildDescription("new");
                GameHarness.Wait();
                Assert.Equal("new", Assert.Single(game.Sent<GuildDescChangeRequest>()).desc);
                Assert.Equal("new", SocialManager.Instance.MyGuildInfo.desc);
            }
        }

        [Fact]
        public void RenamingWithoutEnoughCashAsksToBuyCash()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuildMainView main = openGuild(game, guildOf(1)).GetMainView();
                // With Cash at 50 the rename cannot be paid, so the alert offers to buy cash and
                // no rename request is sent.
                UserManager.Instance.Cash = 50;
                main.OnClickChangeGuildNameButton();
                UIGuildChangeGuildNameView nameView = GameHarness.Child<UIGuildChangeGuildNameView>(main, "m_changeGuildNameView");
                GameHarness.Child<InputField>(nameView, "m_inputFieldName").text = "Lions";
                nameView.OnClickChangeButton();
                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());
                Assert.Empty(game.Sent<GuildNameChangeRequest>());
            }
        }

        // A member only leaves, even from the delete button; the master disbands (next test).
        [Fact]
        public void MemberLeavesEvenFromTheDeleteButton()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuild view = openGuild(game, guildOf(3, 20001));
                view.GetMainView().OnClickDeleteGuildButton();
                Assert.Equal(GameHarness.Str("message_leaveguildpopup"), GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                GameHarness.Wait();
                Assert.Single(game.Sent<GuildLeaveRequest>());
                Assert.Empty(game.Sent<GuildDeleteRequest>());
                // Leaving clears my guild and emblem and hides the guild screen.
                Assert.Null(SocialManager.Instance.MyGuildInfo);
                Assert.Equal(0, SocialManager.Instance.GetMyGuildEmblemDataId());
                Assert.False(view.gameObject.activeSelf);
            }
        }

        [Fact]
        public void MasterDisbandsTheGuild()
        {
            using (GameHarness game = new GameHarness())
            {
                // As master (type 1), the same button disbands the guild: GuildDeleteRequest goes
                // out and MyGuildInfo is cleared.
                UIGuild view = openGuild(game, guildOf(1));
                view.GetMainView().OnClickDeleteGuildButton();
                Assert.Equal(GameHarness.Str("message_deleteguildpopup"), GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                GameHarness.Wait();
                Assert.Single(game.Sent<GuildDeleteRequest>());
                Assert.Null(SocialManager.Instance.MyGuildInfo);
            }
        }

        // 1200 points = level 2 with 200 in it; the master's nickname and my points.
        [Fact]
        public void InformationTabShowsLevelMasterAndMyPoints()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuild view = openGuild(game, guildOf(3, 20001));
                UIGuildInformationView info = GameHarness.Child<UIGuildInformationView>(view.GetMainView(), "m_informationView");
                // Opening the main view sends one ranking request and at least one guild data
                // request.
                Assert.Single(game.Sent<GuildRankingRequest>());
                Assert.True(game.Sent<GuildDataRequest>().Count >= 1);
                // The level for 1200 points is drawn in colour before the name. The master's
                // nickname, Boss, and my 7 guild points from guildOf fill the other texts.
                Assert.Equal("<color=#FFB005FF>Lv.2</color> Wolves", GameHarness.Child<Text>(info, "m_textGuildName").text);
                Assert.EndsWith(" Boss", GameHarness.Child<Text>(info, "m_textGuildMasterNickname").text);
                Assert.EndsWith("7", GameHarness.Child<Text>(info, "m_textMyGuildPoints").text);
            }
        }

        // My notice is added locally and listed first (newest first).
        [Fact]
        public void WrittenNoticeComesFirst()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("GuildNoticeDataRequest", "{\"noticeInfos\":[{\"noticeId\":1,\"uid\":20001,\"writer\":\"Boss\",\"notice\":\"hi\",\"writeTimestamp\":1000}]}");
                game.Answer("GuildNoticeRequest", "{\"noticeId\":2}");
                UIGuildMainView main = openGuild(game, guildOf(3, 20001)).GetMainView();
                main.Tab((int)UIGuildMainView.TabType.Notice);
                GameHarness.Wait();
                UIGuildNoticeView notices = GameHarness.Child<UIGuildNoticeView>(main, "m_noticeView");
                GameHarness.Child<InputField>(notices, "m_inputFieldNotice").text = "raid at 9";
                notices.OnClickWriteButton();
                // Waits until my notice sits beside Boss's, making two.
                GameHarness.StepUntil(() => SocialManager.Instance.MyGuildNoticeInfos.Count == 2 && !UIIndicator.IsEnable());
                Assert.Equal("raid at 9", Assert.Single(game.Sent<GuildNoticeRequest>()).notice);
                GuildNoticeInfo first = SocialManager.Instance.MyGuildNoticeInfos[0];
                // Mine comes first, with the id from the answer and writerType 1.
                Assert.Equal(("raid at 9", 2UL, 1), (first.notice, first.noticeId, first.writerType));
            }
        }

        // The first check-in of the day adds gp_attendance to my guild points and claims the day's reward,
        // which the icons show; a repeat adds nothing and claims nothing.
        [Fact]
        public void AttendanceGivesGuildPointsAndTheDaysRewardOnce()
        {
            using (GameHarness game = new GameHarness())
            {
                UIGuildMainView main = openGuild(game, guildOf(3, 20001)).GetMainView();
                main.OnClickAttendanceRewardButton();
                UIGuildAttendanceView attendance = GameHarness.Child<UIGuildAttendanceView>(main, "m_attendanceView");
                // isNew true marks the first check-in of the day, which leads to the reward
                // request, answered with 50 gold.
                game.Answer("GuildAttendanceRequest", "{\"isNew\":true}");
                game.Answer("GuildAttendanceRewardRequest", "{\"resultInfo\":{\"gold\":50}}");
                attendance.OnClickAttendanceButton();
                GameHarness.StepUntil(() => game.Sent<GuildAttendanceRewardRequest>().Count == 1 && !UIIndicator.IsEnable());
                // 7 guild points plus 10 for attending give 17, and the 50 gold raises Gold to
                // 12550.
                Assert.Equal(17U, SocialManager.Instance.MyGuildMemberInfo.guildPoint);
                Assert.True(GameHarness.Child<Transform>(attendance, "m_objectAttended").gameObject.activeSelf);
                Assert.Equal(12550, (int)UserManager.Instance.Gold);
                UIGuildAttendanceRewardIcon[] icons = GameHarness.All<UIGuildAttendanceRewardIcon>(attendance.transform).ToArray();
                // Only the first of the three reward icons is active, and it shows the 50 gold.
                Assert.Equal(new[] { true, false, false }, icons.Select(icon => icon.gameObject.activeSelf));
                Assert.Equal("50", icons[0].GetText().text);

                // With isNew false the check-in request is still sent, but no reward request
                // follows and the points stay at 17.
                game.Answer("GuildAttendanceRequest", "{\"isNew\":false}");
                attendance.OnClickAttendanceButton();
                GameHarness.Wait();
                Assert.Equal(2, game.Sent<GuildAttendanceRequest>().Count);
                Assert.Single(game.Sent<GuildAttendanceRewardRequest>());
                Assert.Equal(17U, SocialManager.Instance.MyGuildMemberInfo.guildPoint);
            }
        }

        // A guild level-up that opens more store slots fetches the guild store again.
        [Fact]
        public void GuildLevelUpWithMoreStoreSlotsRefetchesTheGuildStore()
        {
            using (GameHarness game = new GameHarness())
            {
                openGuild(game, guildOf(3, 20001));
                int before = game.Sent<StoreDataRequest>().Count;
                // 3100 points put the guild at level 3, which opens more store slots. Refreshing
                // my guild data must therefore send another StoreDataRequest.
                game.Answer("GuildDataRequest", "{\"guildInfos\":[{\"guildId\":500,\"name\":\"Wolves\",\"emblem\":2,\"admin\":20001,\"point\":3100}]}");
                string done = null;
                SocialManager.Instance.RequestMyGuildData(error => done = error);
                GameHarness.StepUntil(() => done != null && game.Sent<StoreDataRequest>().Count > before);
                Assert.Equal(3, CommonDCUILogic.CalculateGuildLevel(SocialManager.Instance.MyGuildInfo.point));
            }
        }

        // A raid difficulty opens only once the one before it is cleared (chapter 1 is Easy); picking one that
        // is open shows it and keeps it for the next visit.
        [Fact]
        public void RaidDifficultyOpensOnceTheOneBeforeIsCleared()
        {
            using (GameHarness game = new GameHarness())
            {
                // Chapter 1 means nothing is cleared yet, so only Easy is open.
                game.Answer("GuildRaidDataRequest", "{\"raidInfo\":{\"chapter\":1,\"stage\":2,\"boss\":{\"dataId\":3,\"atk\":40,\"life\":1000}}}");
                UIGuildMainView main = openGuild(game, guildOf(3, 20001)).GetMainView();
                UIGuildRaidView raid = GameHarness.Child<UIGuildRaidView>(main, "m_raidView");
                main.Tab((int)UIGuildMainView.TabType.Raid);
                GameHarness.Wait();
                // Normal is refused with a toast, and Easy stays selected.
                raid.OnClickLevelTypeButton((int)UIGuildRaidView.LevelType.Normal);
                Assert.Equal(UIGuildRaidView.LevelType.Easy, raid.GetCurrentLevelType());
                Assert.Equal(GameHarness.Str("message_clearbeforelevelfirst"), GameHarness.Toasts().text);

                // Pressing the raid tab again loads this chapter 2 answer before the next pick.
                game.Answer("GuildRaidDataRequest", "{\"raidInfo\":{\"chapter\":2,\"stage\":1,\"boss\":{\"dataId\":3,\"atk\":40,\"life\":1000}}}");
                main.Tab((int)UIGuildMainView.TabType.Raid);
                GameHarness.Wait();
                raid.OnClickLevelTypeButton((int)UIGuildRaidView.LevelType.Easy);
                Assert.Equal(UIGuildRaidView.LevelType.Easy, raid.GetCurrentLevelType());
                Assert.Equal(GameHarness.Str("static_guildraildlevel_easy"), GameHarness.Child<Text>(raid, "m_textCurrentLevelType").text);
                // The picked level is saved under guildraidlevelselection for the next visit.
                Assert.Equal((int)UIGuildRaidView.LevelType.Easy, PlayerPrefs.GetInt("guildraidlevelselection"));
            }
        }
    }
}
