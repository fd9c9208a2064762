/*
 * Drives the lobby through a test harness that logs in with an editable landing payload, answers
 * server requests with canned JSON and steps the engine loop, then reads the drawn UI texts and
 * the shared UserManager state. Tests that change state outside the lobby, such as the level,
 * attendance flags or a reward, call showAgain afterwards or step the loop, because the lobby
 * draws those changes only when shown again or on a later frame. Each test builds and disposes its
 * own harness, so no landing edit or canned answer carries over to the next.
 */
using System;
using System.Linq;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // The lobby as the program's prefab makes it, reached through login.
    public class LobbyTests
    {
        /// <summary>
        /// Read from the singleton on every use, so each test sees the UserManager that its own
        /// harness set up, not one kept from an earlier test.
        /// </summary>
        private static UserManager user { get { return TMonoSingleton<UserManager>.Instance; } }

        /// <summary>
        /// Finds the named Text child under owner through the harness and returns what it currently
        /// shows, so asserts compare against the drawn string, including its formatting.
        /// </summary>
        private static string text(Component owner, string name)
        {
            return GameHarness.Child<Text>(owner, name).text;
        }

        // Shows the lobby again, as closing a screen opened from it does.
        private static void showAgain(UIMain main)
        {
            // The cast below assumes the house button has made a UIHouse the current UI. Closing
            // it returns to the lobby, which runs the lobby's on-show refresh.
            main.OnClickHouseButton();
            ((UIHouse)UIManager.Instance.GetCurrentUI()).OnClickCloseButton();
        }

        [Fact]
        public void LoginLoadsTheAccountAndShowsTheLobby()
        {
            // Disposing at the end of the using block tears down the harness, so landing edits and
            // canned answers end with the test.
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                Assert.Equal("Tester", text(main, "m_textNickname"));
                // The landing's gold is drawn with a thousands separator. Later tests build on
                // this 12,500: a reward of 500 gives 13,000.
                Assert.Equal("12,500", text(main, "m_textGold"));
            }
        }

        // The shown lobby counts down to the next stamina point and draws it when it comes.
        [Fact]
        public void LobbyStaminaCountsDownAndRisesWhileShown()
        {
            using (GameHarness game = new GameHarness())
            {
                // Stamina was last checked 298 seconds ago. The test expects the next point to be
                // at most two seconds away, so the timer reads 00:00:00 to 00:00:02.
                long lastCheck = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) - 298;
                game.EditLanding(landing =>
                {
                    landing["userInfo"]["stamina"] = 60;
                    landing["userInfo"]["staminaLastCheckTimestamp"] = lastCheck;
                });
                UIMain main = game.Land();
                // One frame lets the lobby's update draw the stamina value and the countdown.
                EngineLoop.Step();
                Assert.Equal("60/70", text(main, "m_textStamina"));
                Assert.Matches("^00:00:0[0-2]$", text(main, "m_textStaminaTime"));

                // Steps frames until the point arrives. Thanks to the 298-second offset, this
                // takes only a couple of seconds.
                GameHarness.StepUntil(() => text(main, "m_textStamina") == "61/70");
                // After the rise, the countdown restarts near a full interval, so it reads
                // 00:04:xx or 00:05:xx.
                Assert.Matches("^00:0[45]:[0-5][0-9]$", text(main, "m_textStaminaTime"));
                // The rise is drawn on the lobby in place, without switching screens.
                Assert.Same(main, UIManager.Instance.GetCurrentUI());
            }
        }

        // A reward that changes only gold and cash shows on the lobby already drawn.
        [Fact]
        public void GoldAndCashRewardShowsOnTheShownLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                EngineLoop.Step();
                // Gold goes from 12,500 to 13,000 and cash from 300 to 320. The next frame lets
                // the shown lobby redraw both.
                user.AddReward(new RewardResultInfo { gold = 500, cash = 20 });
                EngineLoop.Step();
                Assert.Equal(("13,000", "320"), (text(main, "m_textGold"), text(main, "m_textCash")));
            }
        }

        // At level 1 the guild menu is grey and does not open; at its level it clears and opens.
        [Fact]
        public void LockedMenuIsGreyAndOpensAtItsLevel()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing => landing["userInfo"]["level"] = 1);
                UIMain main = game.Land();
                GameObject guild = GameObject.Find("ButtonGuild");
                // While the menu is locked, both the button's own image and its first child's
                // image carry the Grayscale material.
                Assert.Equal("Grayscale", guild.GetComponent<Image>().material.name);
                Assert.Equal("Grayscale", guild.transform.GetChild(0).GetComponent<Image>().material.name);

                main.OnClickGuildButton();
                // Clicking the locked menu leaves the lobby as the current UI.
                Assert.Same(main, UIManager.Instance.GetCurrentUI());

                // Raising the level alone does not redraw the lock. The lobby clears the grey only
                // when it is shown again.
                user.Level = 5;
                showAgain(main);
                // A null material means the image falls back to its default, so the grey is gone.
                Assert.Null(guild.GetComponent<Image>().material);
                Assert.Null(guild.transform.GetChild(0).GetComponent<Image>().material);
                main.OnClickGuildButton();
                Assert.IsType<UIGuild>(UIManager.Instance.GetCurrentUI());
            }
        }

        // A reward that levels the account shows the level-up popup over the lobby; closing it empties the queue
        // and the lobby draws the new level.
        [Fact]
        public void LevelUpRewardShowsThePopupOnTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                RewardResultInfo reward = new RewardResultInfo();
                // The reward carries a full basic info at level 7, which is what levels the
                // account.
                reward.userInfo = new UserBasicInfo { level = 7, exp = 10, gold = 12500, cash = 300, stamina = 10, friendPoint = 20 };

                user.AddReward(reward);
                // The level-up popup appears on the next frame, not inside AddReward.
                EngineLoop.Step();

                UIUserLevelUpPopup popup = GameHarness.Popup<UIUserLevelUpPopup>();
                Assert.Equal("7", text(popup, "m_textUserLevel"));
                Assert.Equal("75", text(popup, "m_textBeforeMaxEnergy"));
                Assert.Equal("80", text(popup, "m_textCurrentMaxEnergy"));
                // The popup lists the previous and new values side by side: max energy goes from
                // 75 to 80 and card cost from 45 to 50.
                Assert.Equal(("45", "50"), (text(popup, "m_textBeforeCardCost"), text(popup, "m_textCurrentCardCost")));
                Assert.Equal("Lv.7", text(main, "m_textLevel"));
                // The lobby expects 80/80, the new maximum, even though the reward's own stamina
                // field is 10.
                Assert.Equal("80/80", text(main, "m_textStamina"));
                showAgain(main);
                // Showing the lobby again while the popup is open must not stack a second copy on
                // the popup canvas.
                Assert.Single(GameHarness.All<UIUserLevelUpPopup>(GameObject.Find("PopupCanvas").transform));

                popup.OnClickCloseButton();
                // Closing the popup drains the queue of levels waiting to be shown, so nothing
                // pops up again.
                Assert.Empty(user.ShouldDisplayingLevelUpPopupLevels);
                Assert.Null(GameHarness.Popup<UIUserLevelUpPopup>());
            }
        }

        // Attendance waiting at landing shows once on the lobby.
        [Fact]
        public void LandingAttendanceShowsOnceOnTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                // The default landing sets no attendance flag, so the lobby shows no book.
                Assert.False(user.shouldDisplayingAttendanceView);
                Assert.Null(GameHarness.Popup<UIAttendanceBookPopup>());

                user.shouldDisplayingAttendanceView = true;
                // The flag alone is not enough: a result entry is added under key 1 for the book
                // to draw.
                user.AttendanceRewardResult[1] = new AttendanceRewardResult();
                // Showing the lobby opens the book once. After it is closed, showing again opens
                // nothing, so the flag is cleared when the book is shown.
                showAgain(main);
                UIAttendanceBookPopup book = GameHarness.Popup<UIAttendanceBookPopup>();
                book.OnClickCloseButton();
                showAgain(main);
                Assert.Null(GameHarness.Popup<UIAttendanceBookPopup>());
            }
        }

        // The lobby's coupon button opens the sign-up; a wrong number is refused, a right one with consent is sent
        // and the button goes.
        [Fact]
        public void CbtCouponFromTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                UIMain main = game.Land();
                GameObject button = main.transform.Find("m_objectCBTCouponButton").gameObject;
                Assert.True(button.activeSelf);
                main.OnClickCBTCouponButton();
                UICBTCouponPopup popup = GameHarness.Popup<UICBTCouponPopup>();
                InputField phone = GameHarness.Child<InputField>(popup, "m_inputFieldPhoneNumber");

                // The first number is rejected for its prefix and the second for its length (12
                // digits). Each time the same alert appears and is dismissed, so the next
                // AlertText reads a fresh alert.
                foreach (string wrong in new[] { "02012345678", "010123456789" })
                {
                    phone.text = wrong;
                    popup.OkayButtonClicked();
                    Assert.Equal("정확한 핸드폰 번호를 입력해주세요.", GameHarness.AlertText());
                    GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                }
                phone.text = "01012345678";
                popup.OkayButtonClicked();
                // A valid number without consent raises a different alert, and no request is sent.
                Assert.Equal("쿠폰 수령 관련 개인정보 이용에 동의 해주세요.", GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();
                Assert.Empty(game.Sent<CBTCouponRequest>());

                // Ticking the checkbox gives the consent that the previous try lacked.
                popup.OnClickCheckboxButton();
                popup.OkayButtonClicked();
                // The popup closes only once the server answer comes back, so the loop steps
                // frames until then.
                GameHarness.StepUntil(() => GameHarness.Popup<UICBTCouponPopup>() == null);

                CBTCouponRequest sent = Assert.Single(game.Sent<CBTCouponRequest>());
                Assert.Equal("01012345678", sent.phone);
                // The device id is sent with its hyphens removed.
                Assert.Equal(SystemInfo.deviceUniqueIdentifier.Replace("-", string.Empty), sent.deviceId);
                Assert.Equal("정상적으로 CBT쿠폰 신청이 완료되었습니다.", GameHarness.AlertText());
                showAgain(main);
                // After success, the coupon button is hidden the next time the lobby is shown.
                Assert.False(button.activeSelf);
            }
        }

        // A new account is asked to pick; the pick starts on the third (free) character, unlocks it as the first
        // and plays it.
        [Fact]
        public void NewAccountPicksItsFirstCharacter()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing =>
                {
                    // Character 0 and no owned characters mark the account as new.
                    landing["userInfo"]["gameCharacter"] = 0;
                    landing.Remove("characterInfos");
                });
                // The canned unlock answer gives characterId 30 for dataId 3. The change request
                // later sends that id.
                game.Answer("CharacterUnlockRequest", "{\"characterInfo\": {\"characterId\": 30, \"dataId\": 3}}");
                UIMain main = game.Land();
                UICharacterSelection selection = main.transform.Find("m_firstCharacterSelection").GetComponent<UICharacterSelection>();
                // The selection view stays hidden until the pick popup is confirmed.
                Assert.False(selection.gameObject.activeSelf);

                GameHarness.Popup<UISelectFirstCharacterPopup>().OkayButtonClicked();
                Assert.True(selection.gameObject.activeSelf);
                Assert.Equal(3, selection.GetCurrentCharacterDataId());
                Assert.Equal("궁수", text(selection, "m_characterName"));

                main.OnClickCharacterSelectButton();
                GameHarness.StepUntil(() => !selection.gameObject.activeSelf);

                CharacterUnlockRequest unlock = Assert.Single(game.Sent<CharacterUnlockRequest>());
                // The unlock asks for dataId 3 as the first, non-cash character.
                Assert.Equal((3U, true, false), (unlock.dataId, unlock.isFirst, unlock.isCash));
                Assert.Equal(30UL, Assert.Single(game.Sent<CharacterChangeRequest>()).characterId);
                // The game character and newbie flag are updated locally once both requests
                // succeed.
                Assert.Equal(30UL, user.UserProperty.gameCharacter);
                Assert.False(user.UserProperty.isNewbie);
                showAgain(main);
                // A picked account is not asked to pick again when the lobby is shown.
                Assert.Null(GameHarness.Popup<UISelectFirstCharacterPopup>());
            }
        }

        // The change screen selects owned characters; another is offered for gold only from its level.
        [Fact]
        public void CharacterChangeOffersOwnedOrPurchasableCharacters()
        {
            using (GameHarness game = new GameHarness())
            {
                // The account owns dataIds 1 and 3, with characterIds 1 and 3.
                game.EditLanding(landing => landing["characterInfos"] = System.Text.Json.Nodes.JsonNode.Parse(
                    "[{\"characterId\": 1, \"dataId\": 1}, {\"characterId\": 3, \"dataId\": 3}]"));
                UIMain main = game.Land();
                main.OnClickCharacterButton();
                UICharacterSelection selection = main.transform.Find("m_characterSelection").GetComponent<UICharacterSelection>();
                Func<string, GameObject> part = name => selection.transform.Find(name).gameObject;
                // The view opens on dataId 1. Its select button shows because the character is
                // owned.
                Assert.Equal(1, selection.GetCurrentCharacterDataId());
                Assert.True(part("m_selectButton").activeSelf);

                // Slot 1 holds a character that is not owned, so the select button is hidden and
                // the 5,000 gold price is offered.
                selection.OnClickCharacterSlot(1);
                Assert.False(part("m_selectButton").activeSelf);
                Assert.Equal("5,000", part("m_goldPrice").GetComponent<Text>().text);
                Assert.True(part("m_purchaseButtonGold").transform.Find("m_button").GetComponent<Button>().interactable);
                // Dropping to level 4 and refreshing disables the gold purchase and shows the
                // unlock level, Lv.5.
                user.UserProperty.level = 4;
                selection.Refresh();
                Assert.False(part("m_purchaseButtonGold").transform.Find("m_button").GetComponent<Button>().interactable);
                Assert.Equal("Lv.5", part("m_unlockLevel").GetComponent<Text>().text);

                // Slot 2 is the owned dataId 3, so selecting it sends characterId 3.
                selection.OnClickCharacterSlot(2);
                main.OnClickCharacterSelectButton();
                GameHarness.StepUntil(() => !selection.gameObject.activeSelf);
                Assert.Equal(3UL, Assert.Single(game.Sent<CharacterChangeRequest>()).characterId);
                Assert.Equal(3UL, user.UserProperty.gameCharacter);
            }
        }

        // A validation cached before a crash is sent once after landing and cleared when the server takes it.
        [Fact]
        public void CachedPurchaseValidationIsSentAfterLanding()
        {
            using (GameHarness game = new GameHarness())
            {
                PurchaseValidationRequest cached = new PurchaseValidationRequest();
                cached.developerPayload = "payload";
                cached.receipt = "receipt";
                // Saved under product 10001, which lands in PlayerPrefs under the key PVR10001.
                TMonoSingleton<StoreManager>.Instance.SaveValidationRequestMessage(10001, cached);

                // Landing, then settling the pending requests, sends the cached validation.
                game.LandSettled();

                PurchaseValidationRequest sent = Assert.Single(game.Sent<PurchaseValidationRequest>());
                Assert.Equal(("payload", "receipt"), (sent.developerPayload, sent.receipt));
                // The cached entry is deleted once the server accepts it.
                Assert.False(PlayerPrefs.HasKey("PVR10001"));
                // The cached receipt is resent without starting a new purchase.
                Assert.Empty(game.Sent<PurchaseReadyRequest>());
            }
        }
    }
}
