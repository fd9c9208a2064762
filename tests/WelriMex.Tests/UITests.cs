/*
 * Exercises the game's UI layer end to end through GameHarness: the UIManager screen stack, alert
 * and attendance popups from UIPopupManager, toasts, the indicator's show/hide count, spinboard
 * requests and the result screen's teardown. The engine loop and the managers are static, shared
 * state, so every test resets the loop when it starts and when it ends. The "Engine" collection
 * keeps these tests from running in parallel with others that touch it. Tests that need a scene
 * change to the login scene first, then step the loop once before using popups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // Screens and popups are built by the Unity stand-in: each serialized field is a child named after it.
    [Collection("Engine")]
    public class UITests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset and root path setup run before
        /// each one.
        /// </summary>
        public UITests()
        {
            EngineLoop.Reset();
            // Points resource loading at the game's own resource folder, so screens and popups can
            // be instantiated from it.
            Resources.RootPath = GameHarness.GameResources;
        }

        /// <summary>
        /// Resets again after each test, so nothing the test left running reaches the next one.
        /// </summary>
        public void Dispose()
        {
            EngineLoop.Reset();
        }

        // Opening a screen hides the one before; closing it, or the back key, shows that one again.
        [Fact]
        public void OpenHidesThePreviousScreenAndCloseOrBackShowsItAgain()
        {
            using (new GameHarness())
            {
                UIManager manager = UIManager.Instance;
                List<UIType> displayed = new List<UIType>();
                Action<UIType> onDisplayed = type => displayed.Add(type);
                // The event is static and outlives the test, so the handler is removed in the
                // finally block even when an assertion throws.
                UIManager.UIDisplayedEvent += onDisplayed;
                try
                {
                    IUI first = manager.Open(UIType.kUserInformation);
                    IUI second = manager.Open(UIType.kCurrency);

                    Assert.False(first.IsActive());
                    Assert.True(second.IsActive());
                    Assert.Same(second, manager.GetCurrentUI());

                    second.Close();
                    Assert.True(first.IsActive());
                    Assert.Same(first, manager.GetCurrentUI());
                    // The event fires again when a hidden screen is shown after a close: open,
                    // open, close gives three entries, not two.
                    Assert.Equal(new[] { UIType.kUserInformation, UIType.kCurrency, UIType.kUserInformation }, displayed);

                    manager.Open(UIType.kCurrency);
                    // The back key pops the top screen the same way Close did above.
                    manager.OnBackPressed();
                    Assert.False(second.IsActive());
                    Assert.True(first.IsActive());
                }
                finally
                {
                    UIManager.UIDisplayedEvent -= onDisplayed;
                }
            }
        }

        // The alert shows cancel/okay labels by default and reports the pressed button, then goes away.
        [Fact]
        public void AlertShowsDefaultButtonsAndReportsThePressedOne()
        {
            using (new GameHarness())
            {
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
                // Steps one frame so the scene change is processed before the popup controller is
                // used.
                EngineLoop.Step();
                UIPopupManager popups = UIManager.Instance.PopupController;
                // Starts at -1 so that an unfired callback can't be mistaken for button index 0.
                int pressed = -1;
                PopupViewDelegate viewDelegate = new PopupViewDelegate();
                viewDelegate.ButtonClicked += index => pressed = index;

                // The second argument is true here, and the cancel button object is asserted
                // active below.
                popups.DisplayAlertPopup("body", true, viewDelegate);

                UIAlertPopup alert = GameHarness.Popup<UIAlertPopup>();
                StringBagStorage strings = LogicDataManager.Instance.StringBagStorage;
                Assert.Equal("body", GameHarness.Child<Text>(alert, "m_textBody").text);
                Assert.Equal(strings.GetString("Static_cancel"), GameHarness.Child<Text>(alert, "m_textCancelButton").text);
                Assert.Equal(strings.GetString("Static_Okay"), GameHarness.Child<Text>(alert, "m_textOkayButton").text);
                Assert.True(alert.transform.Find("m_objectCancelButton").gameObject.activeSelf);
                Assert.Equal(1, popups.GetCurrentEnablePopupCount());

                alert.OkayButtonClicked();

                // Okay reports index 1; the back-key test shows that cancel reports 0.
                Assert.Equal(1, pressed);
                Assert.Equal(0, popups.GetCurrentEnablePopupCount());
                // Once the alert is gone, the harness finds no UIAlertPopup and returns null.
                Assert.Null(GameHarness.Popup<UIAlertPopup>());
            }
        }

        // The back key cancels the top popup (index 0); a popup that ignores it keeps it handled but stays.
        [Fact]
        public void BackKeyCancelsTheTopPopupUnlessItIgnoresEsc()
        {
            using (new GameHarness())
            {
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
                EngineLoop.Step();
                UIPopupManager popups = UIManager.Instance.PopupController;
                List<string> pressed = new List<string>();
                PopupViewDelegate lower = new PopupViewDelegate();
                lower.ButtonClicked += index => pressed.Add("lower " + index);
                PopupViewDelegate upper = new PopupViewDelegate();
                upper.ButtonClicked += index => pressed.Add("upper " + index);

                // The lower alert has no cancel flag and passes true as its last argument, the one
                // that makes it ignore the back key.
                popups.DisplayAlertPopup("lower", false, lower, null, true);
                popups.DisplayAlertPopup("upper", true, upper);

                // Two popups are up; the back key cancels the upper one with index 0, which leaves
                // a count of 1.
                Assert.True(popups.CheckShoudCloseAPopupAndClose());
                Assert.Equal(new[] { "upper 0" }, pressed);
                Assert.Equal(1, popups.GetCurrentEnablePopupCount());

                // The second back press still reports true, but no callback fires and the count
                // stays at 1.
                Assert.True(popups.CheckShoudCloseAPopupAndClose());
                Assert.Equal(new[] { "upper 0" }, pressed);
                Assert.Equal(1, popups.GetCurrentEnablePopupCount());
            }
        }

        // A toast plays on a free text; the indicator stays up until every show has its hide.
        [Fact]
        public void ToastPlaysAndIndicatorStaysUntilEachShowIsHidden()
        {
            using (new GameHarness())
            {
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
                EngineLoop.Step();

                // Takes the free toast text before the message is added, so the check reads the
                // text the message landed on.
                Text toast = GameHarness.Toasts();
                UIDescriptionText.Instance.AddMessage("hello");
                Assert.Equal("hello", toast.text);

                // Clears any indicator left up earlier, so the count below starts from zero.
                UIIndicator.CloseIndicator();
                UIIndicator.Display(true);
                UIIndicator.Display(true);
                UIIndicator.Display(false);
                // Two shows and one hide leave one show open, so the indicator is still up.
                Assert.True(UIIndicator.IsEnable());

                UIIndicator.Display(false);
                Assert.False(UIIndicator.IsEnable());
            }
        }

        // The attendance book shows today's entry and the days in a row; closing it calls the caller back.
        [Fact]
        public void AttendanceBookShowsTheDayAndClosingCallsBack()
        {
            using (new GameHarness())
            {
                SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
                EngineLoop.Step();
                UIPopupManager popups = UIManager.Instance.PopupController;
                bool closed = false;
                // The 3 and the 5 passed here are the numbers read back from the current-number
                // and continuous texts.
                popups.DisplayAttendancePopup(1, new AttendanceData(), 3, 5, () => closed = true);

                UIAttendanceBookPopup book = GameHarness.Popup<UIAttendanceBookPopup>();
                Assert.Equal("3", GameHarness.Child<Text>(book, "m_textCurrentNumber").text);
                Assert.Equal("5", GameHarness.Child<Text>(book, "m_textContinuous").text);

                book.OnClickCloseButton();

                Assert.True(closed);
                Assert.Equal(0, popups.GetCurrentEnablePopupCount());
            }
        }

        // The spinboard list shows every board; equip sends the owned board, craft an unowned one at the first level.
        [Fact]
        public void SpinboardListEquipsOwnedBoardsAndCraftsOthers()
        {
            using (GameHarness game = new GameHarness())
            {
                string landing = File.ReadAllText(Path.Combine(game.Answers, "GameLandingUserDataRequest.json"));
                // Adds spinboardInfos and itemInfos to the canned landing reply by inserting them
                // before the tutorialInfos key. The user then owns board dataId 1, whose instance
                // id is 11, and holds one of item 3.
                game.Answer("GameLandingUserDataRequest", landing.Replace("\"tutorialInfos\"", "\"spinboardInfos\": [ { \"spinboardId\": 11, \"dataId\": 1, \"level\": 1 } ], \"itemInfos\": [ { \"dataId\": 3, \"count\": 1 } ], \"tutorialInfos\""));
                // Canned reply for the craft request, handing back board 12 with dataId 2.
                game.Answer("SpinboardUnlockRequest", "{ \"spinboardInfo\": { \"spinboardId\": 12, \"dataId\": 2, \"level\": 1 } }");
                game.Land();

                UIUserInformationView view = (UIUserInformationView)UIManager.Instance.Open(UIType.kUserInformation, (int)UIUserInformationView.ScreenType.spinboardList);
                // Cells are matched to boards by the enumeration order of the dictionary's keys,
                // so the index of a dataId picks its cell.
                List<int> dataIds = new List<int>(LogicDataManager.Instance.SpinboardDataStorage.SpinboardDataDict.Keys);
                List<UISpinboardCell> cells = new List<UISpinboardCell>();
                foreach (Transform child in view.transform)
                {
                    // Only active children with a cell component count, so inactive children are
                    // left out of the total.
                    if (child.gameObject.activeSelf && child.GetComponent<UISpinboardCell>() != null)
                    {
                        cells.Add(child.GetComponent<UISpinboardCell>());
                    }
                }
                Assert.Equal(dataIds.Count, cells.Count);

                cells[dataIds.IndexOf(1)].OnClickEquipButton();
                cells[dataIds.IndexOf(2)].OnClickCraftButton();
                // The requests complete over later frames; stepping until the indicator hides
                // waits for both replies.
                GameHarness.StepUntil(() => !UIIndicator.IsEnable());

                // Equip sends the owned board's instance id, 11, not its dataId, 1.
                Assert.Equal(11UL, game.Sent<SpinboardEquipRequest>().Last().spinboardId);
                SpinboardUnlockRequest unlock = game.Sent<SpinboardUnlockRequest>().Last();
                // Crafting the unowned board asks for dataId 2 at level 1, the first level.
                Assert.Equal((2U, 1U), (unlock.dataId, unlock.level));
            }
        }

        // The result screen lists the run's rewards; done tears the run down and goes back to the lobby.
        [Fact]
        public void ResultListsTheRewardsAndDoneGoesBackToTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                UserMonsterCardBag bag = UserManager.Instance.UserMonsterCardBag;
                // Gives the deck's first card a friend entry, so the check below can confirm that
                // leaving the run clears it.
                bag.SetFriendMonsterCard(bag.GetCurrentDeckCards()[0], 501);
                RewardInfo gold = new RewardInfo();
                gold.rewardType = (int)RewardType.kGold;
                gold.amount = 250;
                // Puts a reward straight into the dungeon's list, so the result screen has one
                // entry to show.
                DungeonManager.Instance.GetRewardInfoList().Add(gold);

                UIResult result = (UIResult)UIManager.Instance.Open(UIType.kResult);
                // Trim drops surrounding whitespace from the list text; one gold reward of 250
                // reads as its name followed by " x250".
                Assert.Equal(string.Format("{0} x250", CommonDCUILogic.GetRewardName(gold)), GameHarness.Child<Text>(result, "m_textRewards").text.Trim());

                result.OnClickDoneButton();
                // Done works over several frames, so the loop is stepped until the main screen is
                // current.
                GameHarness.StepUntil(() => UIManager.Instance.GetCurrentUI() is UIMain);

                Assert.Empty(DungeonManager.Instance.GetRewardInfoList());
                Assert.Null(bag.FriendMonsterCard);
                Assert.IsType<UIMain>(UIManager.Instance.GetCurrentUI());
                // The lobby runs in the scene named LoginScene, so this checks that the run's
                // scene was left.
                Assert.Equal("LoginScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
        }
    }
}
