/*
 * xUnit tests that drive the account side of the game client through GameHarness: mail from server
 * answers, saved purchase validations, the boot slideshow, re-login, landing data, stamina and
 * infinite-dungeon energy timers, rewards, experience, wallet checks, characters, profiles and the
 * house screen. Each test opens its own harness in a using block and usually lands first with
 * game.Land() or Play.Land. It queues server answers with game.Answer before the call that sends
 * the request, then reads what went out with game.Sent. Callback calls run through
 * GameHarness.Wait, where an empty string counts as success and "ServerError" stands for an
 * errorCode answer. Time-driven behaviour moves on with EngineLoop.Step or GameHarness.StepUntil.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Resolved through TMonoSingleton on every read rather than kept in a field, so each use
        /// gets whatever instance the singleton holds at that moment.
        /// </summary>
        private static UserManager user { get { return TMonoSingleton<UserManager>.Instance; } }

        /// <summary>
        /// Post ids in PostBox order, so the mailbox order can be compared as a plain array.
        /// </summary>
        private static ulong[] postIds()
        {
            return user.PostBag.PostBox.Select(p => p.postId).ToArray();
        }

        private static void answerVipWithPosts(GameHarness game, string posts)
        {
            // Builds a VipDataRequest answer with grade 0 and one vipInfo, adding the newPosts
            // array only when posts is not null; null gives an answer without posts. The answer is
            // queued before RequestVipData is called.
            game.Answer("VipDataRequest", "{\"grade\": 0, \"vipInfos\": [{\"benefitType\": 16}]" + (posts == null ? "" : ", \"newPosts\": " + posts) + "}");
            // Fails the test unless the request completes with the empty error string.
            Assert.Equal("", GameHarness.Wait(done => user.VipBag.RequestVipData(done)));
        }

        [Fact]
        public void NewPostsOnAnyAnswerGoFirstAndQueueOnePopupPerValue()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                List<ulong> arrived = new List<ulong>();
                int checks = 0;
                Action<PostInfo> onArrived = p => arrived.Add(p.postId);
                Action onCheck = () => checks++;
                // DCEvent handlers are attached through the type, so they outlive the harness; the
                // finally block removes them so later tests do not feed these counters.
                DCEvent.ArrivedNewMailEvent += onArrived;
                DCEvent.CheckPopupMailEvent += onCheck;
                try
                {
                    // Posts 1 and 2 share the popup value "event"; post 3 has no popup.
                    answerVipWithPosts(game, "[{\"postId\": 1, \"popup\": \"event\"}, {\"postId\": 2, \"popup\": \"event\"}, {\"postId\": 3}]");

                    // Each new post goes in front of the box, so answer order 1, 2, 3 ends up as
                    // 3, 2, 1.
                    Assert.Equal(new ulong[] { 3, 2, 1 }, postIds());
                    // Only the first post of each popup value is queued: post 1 for "event", not
                    // post 2, and post 3 not at all.
                    Assert.Equal(1UL, Assert.Single(user.PostBag.ShoudDisplayingPopupPostList).postId);
                    // The arrival event still fires for every new post, in answer order.
                    Assert.Equal(new ulong[] { 1, 2, 3 }, arrived);
                    // The popup check fires once per answer, not once per post.
                    Assert.Equal(1, checks);
                }
                finally
                {
                    DCEvent.ArrivedNewMailEvent -= onArrived;
                    DCEvent.CheckPopupMailEvent -= onCheck;
                }
            }
        }

        // A known postId is replaced (moved to the end, no new-mail event); an answer without posts changes nothing.
        [Fact]
        public void KnownPostIsReplacedAndAnswerWithoutPostsIsIgnored()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                answerVipWithPosts(game, "[{\"postId\": 1}, {\"postId\": 2}]");
                int checks = 0;
                Action onCheck = () => checks++;
                DCEvent.CheckPopupMailEvent += onCheck;
                try
                {
                    // Post 2 is already in the box, so this answer replaces it instead of adding a
                    // second copy.
                    answerVipWithPosts(game, "[{\"postId\": 2, \"popup\": \"event\"}]");
                    Assert.Equal(new ulong[] { 1, 2 }, postIds());
                    Assert.Equal("event", user.PostBag.PostBox[1].popup);
                    // A replaced post is not queued for a popup, even though it now carries one.
                    Assert.Empty(user.PostBag.ShoudDisplayingPopupPostList);

                    // With posts null the answer has no newPosts field at all.
                    answerVipWithPosts(game, null);
                    Assert.Equal(new ulong[] { 1, 2 }, postIds());
                    // Only the answer that carried post 2 raised the popup check; the answer
                    // without posts raised none.
                    Assert.Equal(1, checks);
                }
                finally
                {
                    DCEvent.CheckPopupMailEvent -= onCheck;
                }
            }
        }

        // The pending purchase validation survives in PlayerPrefs under "PVR"+uid until cleared.
        [Fact]
        public void PendingPurchaseValidationIsKeptPerUserUntilCleared()
        {
            using (GameHarness game = new GameHarness())
            {
                StoreManager store = TMonoSingleton<StoreManager>.Instance;
                PurchaseValidationRequest request = new PurchaseValidationRequest();
                // The payload holds + and /, which the save and read must bring back unchanged.
                request.developerPayload = "payload+/";
                request.receipt = "receipt";
                request.iapPlatformType = 1;
                // Nothing has been saved for uid 42 yet, so the read gives null.
                Assert.Null(store.GetValidationRequestMessage(42));

                store.SaveValidationRequestMessage(42, request);

                string saved = PlayerPrefs.GetString("PVR42");
                // The stored string contains no = character.
                Assert.DoesNotContain("=", saved);
                PurchaseValidationRequest read = store.GetValidationRequestMessage(42);
                Assert.Equal("payload+/", read.developerPayload);
                Assert.Equal("receipt", read.receipt);
                Assert.Equal(1U, read.iapPlatformType);
                // Another uid reads its own key, which holds nothing.
                Assert.Null(store.GetValidationRequestMessage(43));

                store.ClearValidationRequestMessage(42);
                // Clearing deletes the key itself, not only its value.
                Assert.False(PlayerPrefs.HasKey("PVR42"));
                Assert.Null(store.GetValidationRequestMessage(42));
            }
        }

        [Fact]
        public void ManagersStartWithAnEmptyAccount()
        {
            using (GameHarness game = new GameHarness())
            {
                // Read before any landing, so these are the defaults the managers hold on their
                // own.
                Assert.Equal(1, user.Level);
                Assert.Equal("", user.Nickname);
                Assert.Equal(1, user.UserProperty.slotMachineInfo.slotMachineId);
                Assert.Equal(2, user.UserProperty.feverSlotMachineInfo.slotMachineId);
                Assert.Empty(user.PostBag.PostBox);
                // Three ranking lists exist from the start.
                Assert.Equal(3, TMonoSingleton<RankingManager>.Instance.RankingDict.Count);
                List<string> channels = TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy;
                Assert.Equal("LIVE", channels[0]);
                // The second entry is chanel followed by a number from 1 to 10.
                Assert.Matches("^chanel([1-9]|10)$", channels[1]);
            }
        }

        // The boot shows the slideshow; start works only once the download is done and on the last page.
        [Fact]
        public void DownloadSlideshowStartsTheGameOnlyWhenDoneOnTheLastPage()
        {
            using (GameHarness game = new GameHarness())
            {
                // Instantiates the boot prefab as the game would; the slideshow is found among its
                // children even while inactive.
                GameObject boot = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/GameBoot"));
                UILoadingSceneDownload show = boot.GetComponentInChildren<UILoadingSceneDownload>(true);
                // Waits for the logo scene and for the slideshow to fill its dialog text, so the
                // first page is drawn before the buttons are checked.
                GameHarness.StepUntil(() => TMonoSingleton<SceneManager>.Instance.CurrentScene == SceneType.kLogoScene
                    && show.transform.Find("m_textDialog").GetComponent<Text>().text != "");
                Func<string, bool> shown = name => show.transform.Find(name).gameObject.activeSelf;

                // First page with no progress drawn yet: no progress slider and no back button,
                // only next and skip.
                Assert.False(shown("m_sliderProgress"));
                Assert.False(shown("m_objectLeftButton"));
                Assert.True(shown("m_objectRightButton"));
                Assert.True(shown("m_objectSkipButton"));

                // Half done with 5 of 10 files, so the progress text shows (5/10).
                show.DrawProgress(0.5f, 5, 10);
                Assert.Contains("(5/10)", show.transform.Find("m_textProgress").GetComponent<Text>().text);
                // Skip jumps to the last page, which swaps the next button for the back button;
                // start stays hidden while the download is unfinished.
                show.OnClickSkipButton();
                Assert.False(shown("m_objectRightButton"));
                Assert.True(shown("m_objectLeftButton"));
                Assert.False(shown("m_objectStartButton"));
                // Neither start nor the image starts the game yet: one frame later the scene is
                // still the logo scene.
                show.OnClickStartButton();
                show.OnClickImageButton();
                EngineLoop.Step();
                Assert.Equal(SceneType.kLogoScene, TMonoSingleton<SceneManager>.Instance.CurrentScene);

                // Progress 1 with 10 of 10 hides the slider and shows start, and pressing start
                // now leads on to the login screen.
                show.DrawProgress(1f, 10, 10);
                Assert.False(shown("m_sliderProgress"));
                Assert.True(shown("m_objectStartButton"));
                show.OnClickStartButton();
                GameHarness.StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UILogin);
            }
        }

        // AutoLogin goes back to the login scene, whose login screen starts the login without the button.
        [Fact]
        public void AutoLoginLogsInAgainWithoutTheButton()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                // Login requests counted after landing, so the re-login shows up as exactly one
                // more.
                int logins = game.Sent<WelriMex.Auth.LoginRequest>().Count;

                user.AutoLogin();

                // AutoLogin turns off the default login button at once, before any frame runs.
                Assert.False(UILogin.IsDefaultLoginButtonEnabled);
                // The client passes through the login screen and reaches the lobby with no button
                // press.
                GameHarness.StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UILogin);
                GameHarness.StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UIMain);
                Assert.Equal(logins + 1, game.Sent<WelriMex.Auth.LoginRequest>().Count);
            }
        }

        // No character yet marks a newbie; expired posts are dropped; no clear records give an empty list.
        [Fact]
        public void LandingDataFillsTheAccount()
        {
            using (GameHarness game = new GameHarness())
            {
                // Unix seconds now; the expiry timestamps below are set relative to it.
                long now = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
                game.EditLanding(landing =>
                {
                    // gameCharacter 0 means the account has no character yet.
                    landing["userInfo"]["gameCharacter"] = 0;
                    // Post 1 expired ten seconds ago and post 2 expires in an hour.
                    landing["postInfos"] = JsonNode.Parse("[{\"postId\": 1, \"expireDateTimestamp\": " + (now - 10) + "}, {\"postId\": 2, \"expireDateTimestamp\": " + (now + 3600) + "}]");
                });
                // A stale clear record that the landing data must replace with an empty list.
                TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos = new List<DungeonClearInfo> { new DungeonClearInfo() };

                // isNewbie is already set by the request itself, before InitializeUserData runs.
                Assert.Equal("", GameHarness.Wait(done => user.RequestUserData(done)));
                Assert.True(user.UserProperty.isNewbie);
                // InitializeUserData then copies the landing data into the account and drops the
                // expired post 1.
                user.InitializeUserData();

                Assert.Equal("Tester", user.Nickname);
                Assert.Equal(5, user.Level);
                Assert.Equal(2UL, Assert.Single(user.PostBag.PostBox).postId);
                Assert.Empty(TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos);
                Assert.Single(user.CharacterBag.Characters);
            }
        }

        [Fact]
        public void LandingDataErrorReachesTheCaller()
        {
            using (GameHarness game = new GameHarness())
            {
                // errorCode 1 in the answer reaches the callback as the string ServerError.
                game.Answer("GameLandingUserDataRequest", "{\"errorCode\": 1}");
                Assert.Equal("ServerError", GameHarness.Wait(done => user.RequestUserData(done)));
            }
        }

        // Stamina refills by whole cycles since the server's last check; spending from the cap restarts the timer.
        [Fact]
        public void StaminaRefillsByWholeCyclesAndRestartsWhenSpentFromTheCap()
        {
            using (GameHarness game = new GameHarness())
            {
                // 650 s ago is two whole 300 s cycles, so stamina goes from 60 to 62. The 50 s
                // beyond them leave 250 s to the next point, less the time the test takes, hence
                // the range 245 to 250.
                long lastCheck = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) - 650;
                game.EditLanding(landing =>
                {
                    landing["userInfo"]["stamina"] = 60;
                    landing["userInfo"]["staminaLastCheckTimestamp"] = lastCheck;
                });
                List<long> remaining = new List<long>();
                game.Land();
                // Set after landing; each frame reports the seconds left to the next point.
                user.UpdateNextAddStaminaRemainingTime = seconds => remaining.Add(seconds);
                EngineLoop.Step();
                Assert.Equal(62, user.Stamina);
                Assert.InRange(remaining.Last(), 245, 250);

                List<int> changed = new List<int>();
                user.StaminaChanged = value => changed.Add(value);
                // At 70 the countdown reports 0, because stamina is at the cap and nothing
                // refills.
                user.Stamina = 70;
                Assert.Equal(0, remaining.Last());
                // Spending from the cap restarts the timer at a full 300 s cycle instead of
                // counting from the old check time.
                user.Stamina = 40;
                EngineLoop.Step();
                // StaminaChanged fires once per assignment, with the new value.
                Assert.Equal(new[] { 70, 40 }, changed);
                Assert.Equal(40, user.Stamina);
                Assert.InRange(remaining.Last(), 299, 300);
            }
        }

        // Infinite-dungeon energy refills on its own cycle and reports to its own countdown, not stamina's.
        [Fact]
        public void InfiniteEnergyRefillsOnItsOwnCountdown()
        {
            using (GameHarness game = new GameHarness())
            {
                long now = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
                // Stamina 60 keeps the stamina timer running, so its countdown can be told apart
                // from the energy one.
                game.EditLanding(landing => landing["userInfo"]["stamina"] = 60);
                game.Land();
                List<long> stamina = new List<long>();
                List<long> infinite = new List<long>();
                user.UpdateNextAddStaminaRemainingTime = seconds => stamina.Add(seconds);
                user.UpdateNextAddBattleInfiniteStaminaRemainingTime = seconds => infinite.Add(seconds);

                // Energy 3, last updated 1900 s ago: one whole 1800 s cycle brings it to 4, and
                // the 100 s beyond leave 1700 s, less elapsed time.
                game.Answer("BattleInfiniteDataRequest", "{\"battleInfiniteInfo\": {\"stamina\": 3, \"lastStaminaUpdateTimestamp\": " + (now - 1900) + "}}");
                Assert.Equal("", GameHarness.Wait(done => user.RequestBattleInfiniteData(done)));
                EngineLoop.Step();
                Assert.Equal(4, user.BattleInfiniteEnergy);
                Assert.InRange(infinite.Last(), 1695, 1700);

                // Energy 5 updated just now: the energy countdown reports 0, while the
                // still-refilling stamina countdown never does.
                game.Answer("BattleInfiniteDataRequest", "{\"battleInfiniteInfo\": {\"stamina\": 5, \"lastStaminaUpdateTimestamp\": " + now + "}}");
                Assert.Equal("", GameHarness.Wait(done => user.RequestBattleInfiniteData(done)));
                stamina.Clear();
                // Two frames, so both timers report at least once after the stamina list was
                // cleared.
                EngineLoop.Step(2);
                Assert.Equal(0, infinite.Last());
                Assert.DoesNotContain(0L, stamina);
            }
        }

        // A reward credits gold and items; friend points stop at fp_max; a null reward is ignored.
        [Fact]
        public void RewardCreditsGoldItemsAndClampsFriendPoints()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                List<int> gold = new List<int>();
                user.GoldChanged = value => gold.Add(value);
                // Gold 100, friend points 5000 and two of item 3 in one reward.
                RewardResultInfo reward = new RewardResultInfo();
                reward.gold = 100;
                reward.friendPoint = 5000;
                reward.itemList = new List<ItemInfo> { new ItemInfo(3, 2) };

                user.AddReward(reward);
                // A null reward is ignored without throwing.
                user.AddReward(null);

                // Landed gold 12500 plus 100 is 12600, and GoldChanged fired once with that value.
                Assert.Equal(12600, user.Gold);
                Assert.Equal(new[] { 12600 }, gold);
                // The landed friend points plus 5000 stop at 1000.
                Assert.Equal(1000, user.FriendPoint);
                Assert.Equal(2U, user.ItemBag.InventoryItems.Single(i => i.dataId == 3).count);
            }
        }

        [Fact]
        public void RewardSnapshotOverwritesTheSums()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                RewardResultInfo reward = new RewardResultInfo();
                reward.gold = 100;
                // This reward carries userInfo, whose values replace the account's instead of
                // being added to them.
                reward.userInfo = new UserBasicInfo { level = 5, exp = 130, gold = 20000, cash = 300, stamina = 70, friendPoint = 30 };

                user.AddReward(reward);

                // 20000 from the snapshot wins over the 12500 + 100 the gold field would give.
                Assert.Equal(20000, user.Gold);
                Assert.Equal(130, user.EXP);
                Assert.Equal(30, user.FriendPoint);
                // The snapshot level 5 equals the landed level, so no level-up popup is queued.
                Assert.Empty(user.ShouldDisplayingLevelUpPopupLevels);
            }
        }

        // Exp pays each level's requirement in turn and keeps the rest.
        [Fact]
        public void ExpRaisesTheLevelOnlyAsFarAsItPays()
        {
            using (GameHarness game = new GameHarness())
            {
                // From level 1, 250 exp pays the level-1 requirement of 100 and keeps 150, which
                // is 75% of the 200 needed at level 2.
                user.EXP = 250;
                Assert.Equal(2, user.Level);
                Assert.Equal(150, user.EXP);
                Assert.Equal("75%", user.GetCurrentExpPercent());
                // The preview for 500 more exp is compared to three decimal places.
                Assert.Equal(162.5f, user.GetWillIncreasedExpPercent(500), 3);

                // 550 set at level 2 pays 200 for level 2 and 300 for level 3, leaving 50 at level
                // 4.
                user.EXP = 200 + 300 + 50;
                Assert.Equal(4, user.Level);
                Assert.Equal(50, user.EXP);
            }
        }

        [Fact]
        public void WalletGatesAndFriendPointRange()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                // Landed gold is 12500: exactly that amount is enough and one more is not.
                Assert.True(user.IsEnoughResource(12500, CurrencyType.kGold));
                Assert.False(user.IsEnoughResource(12501, CurrencyType.kGold));
                // Landed cash is under 301, while real cash passes even at a million.
                Assert.False(user.IsEnoughResource(301, CurrencyType.kCash));
                Assert.True(user.IsEnoughResource(1000000, CurrencyType.kRealCash));
                // Landed friend points are below 21.
                Assert.False(user.IsEnoughResource(21, CurrencyType.kFriendPoint));

                // Taking more friend points than are held stops at 0 instead of going negative.
                user.AddResource(-50, CurrencyType.kFriendPoint);
                Assert.Equal(0, user.FriendPoint);
                // 12500 minus 500 leaves 12000.
                user.AddResource(-500, CurrencyType.kGold);
                Assert.Equal(12000, user.Gold);
            }
        }

        // Unlocking adds the character; changing sets the played one.
        [Fact]
        public void UnlockAndChangeCharacter()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                // Queued before the request, so the unlock answer returns character 2.
                game.Answer("CharacterUnlockRequest", "{\"characterInfo\": {\"characterId\": 2, \"dataId\": 2}}");

                // The sent request carries dataId 2 and isCash true.
                Assert.Equal("", GameHarness.Wait(done => user.RequestCharacterUnlock(2, false, true, done)));
                CharacterUnlockRequest unlock = game.Sent<CharacterUnlockRequest>().Last();
                Assert.Equal(2U, unlock.dataId);
                Assert.True(unlock.isCash);
                Assert.NotNull(user.CharacterBag.FindCharacter(2UL));

                Assert.Equal("", GameHarness.Wait(done => user.RequestChangeCharacter(2, done)));
                Assert.Equal(2UL, game.Sent<CharacterChangeRequest>().Last().characterId);
                Assert.Equal(2UL, user.UserProperty.gameCharacter);

                // A failing change answer leaves the played character at 2.
                game.Answer("CharacterChangeRequest", "{\"errorCode\": 1}");
                Assert.Equal("ServerError", GameHarness.Wait(done => user.RequestChangeCharacter(1, done)));
                Assert.Equal(2UL, user.UserProperty.gameCharacter);
            }
        }

        // The character screen's purchase buttons open the cash and gold tabs on the selected character at its price;
        // short of cash it is refused as the shop's other buys are; bought with gold it is unlocked (not as the first
        // pick), paid for, and can be chosen.
        [Fact]
        public void CharacterIsBoughtFromTheCurrencyShop()
        {
            using (GameHarness game = new GameHarness())
            {
                // Lands with only 99 cash, one short of the 100-cash price.
                Play.Land(game, cash: 99);
                game.Answer("CharacterUnlockRequest", "{\"characterInfo\": {\"characterId\": 2, \"dataId\": 2}}");
                UIMain main = Play.Current<UIMain>();
                main.OnClickCharacterButton();
                UICharacterSelection selection = GameHarness.Child<UICharacterSelection>(main, "m_characterSelection");
                // Slot 1 holds character 2, whose name and prices the shop tile shows.
                selection.OnClickCharacterSlot(1);
                selection.OnClickPurchaseCashButton();
                UIShopCurrency shop = Play.Current<UIShopCurrency>();
                // The first active product tile is the offer for the selected character.
                UICurrencyProduct tile = GameHarness.All<UICurrencyProduct>(shop.transform).First(c => c.gameObject.activeInHierarchy);
                Assert.Equal(GameHarness.Str("char_name_2"), GameHarness.Child<Text>(tile, "m_textProductName").text);
                // Cash price 100 against the 99 held, so buying gives the not-enough-cash alert;
                // the single unlock request later proves nothing was sent.
                Assert.Equal("100", GameHarness.Child<Text>(tile, "m_textProductPrice").text);
                tile.OnClickSlot();
                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());

                shop.OnTab((int)ShopGoodGroup.kCharacterGold);
                // The gold tab shows the same tile at 5000, written with a thousands separator.
                Assert.Equal("5,000", GameHarness.Child<Text>(tile, "m_textProductPrice").text);
                tile.OnClickSlot();
                // The purchase goes ahead only after the confirm popup's okay.
                GameHarness.Popup<UIPurchasePopup>().OkayButtonClicked();
                // Waits until the gold answer has been applied.
                GameHarness.StepUntil(() => user.Gold != 12500);

                CharacterUnlockRequest sent = game.Sent<CharacterUnlockRequest>().Single();
                // Exactly one unlock was sent, for data id 2, neither as the first pick nor paid
                // in cash.
                Assert.Equal((2u, false, false), (sent.dataId, sent.isFirst, sent.isCash));
                // 12500 minus the 5000 price leaves 7500.
                Assert.Equal(7500, (int)user.Gold);
                // The select button now shows for the bought character.
                Assert.True(GameHarness.Child<Transform>(selection, "m_selectButton").gameObject.activeSelf);
            }
        }

        // Opens the profile of uid, reads which of the buttons are shown and closes it again.
        private static string[] profileButtons(ulong uid, string[] buttons)
        {
            // Only the fields set here are given; every list is set, empty where the test does not
            // need it.
            PlayerInfo player = new PlayerInfo
            {
                uid = uid, nickname = "Other", level = 3, profileMonsterCardId = 1,
                monsterCardInfos = new List<MonsterCardInfo> { new MonsterCardInfo { cardId = 1, dataId = 1001, grade = 1, level = 1, skillLevel = 1 } }, monsterCardDeckInfos = new List<MonsterCardDeckInfo>(),
                characterInfos = new List<CharacterInfo> { new CharacterInfo { characterId = 7 } }, currentCharacterId = 7, spinboardInfos = new List<SpinboardInfo>()
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayUserProfilePopup(player);
            UIUserProfilePopup popup = GameHarness.Popup<UIUserProfilePopup>();
            // Buttons come back in the order of the buttons array, not their order in the popup.
            string[] shown = buttons.Where(name => popup.transform.Find(name).gameObject.activeSelf).ToArray();
            // Closed before returning, so popups do not pile up across calls.
            popup.CancelButtonClicked();
            return shown;
        }

        // The profile offers the friend action that fits: none on one's own or a pending request, else by state.
        [Fact]
        public void ProfileOffersTheFriendActionThatFits()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                string[] buttons = { "m_objectRequestFriendButton", "m_objectAcceptFriendButton", "m_objectRejectFriendButton", "m_objectRemoveFriendButton" };
                Func<ulong, string[]> shown = uid => profileButtons(uid, buttons);
                // One friend entry per state, for uids 2 to 5.
                user.FriendBag.AddFriendInfo(new FriendInfo { friendUid = 2, state = (int)FriendState.kWaitAccept });
                user.FriendBag.AddFriendInfo(new FriendInfo { friendUid = 3, state = (int)FriendState.kAccepted });
                user.FriendBag.AddFriendInfo(new FriendInfo { friendUid = 4, state = (int)FriendState.kRequested });
                user.FriendBag.AddFriendInfo(new FriendInfo { friendUid = 5, state = (int)FriendState.kDeleted });

                // 10001 is the landed player's own uid, so no friend button shows.
                Assert.Empty(shown(10001));
                // A uid with no entry offers a friend request.
                Assert.Equal(new[] { "m_objectRequestFriendButton" }, shown(99));
                Assert.Equal(new[] { "m_objectAcceptFriendButton", "m_objectRejectFriendButton" }, shown(2));
                Assert.Equal(new[] { "m_objectRemoveFriendButton" }, shown(3));
                // The player's own request is still pending, so there is nothing to press.
                Assert.Empty(shown(4));
                // A deleted friend can be requested again.
                Assert.Equal(new[] { "m_objectRequestFriendButton" }, shown(5));
            }
        }

        [Fact]
        public void HouseOpensFromTheLobbyAndClosesBackToIt()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                main.OnClickHouseButton();
                // IsType fails unless the house screen is the current UI.
                UIHouse house = Assert.IsType<UIHouse>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
                house.OnClickCloseButton();
                // Closing returns to the same lobby instance, not a new one.
                Assert.Same(main, TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            }
        }

        // A failed exp potion shows an alert whose button starts the re-login (AutoLogin).
        [Fact]
        public void FailedExpItemAlertsAndLogsInAgain()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                game.Answer("ItemUseRequest", "{\"errorCode\": 1}");

                // The errorCode answer gives ServerError to the callback and leaves an alert open.
                Assert.Equal("ServerError", GameHarness.Wait(done => user.UseCharacterExpItem(2, 1, done)));
                UIAlertPopup alert = GameHarness.Popup<UIAlertPopup>();
                alert.OkayButtonClicked();

                // Okay on the alert has the same first effect as AutoLogin: the default login
                // button is turned off.
                Assert.False(UILogin.IsDefaultLoginButtonEnabled);
            }
        }
    }
}
