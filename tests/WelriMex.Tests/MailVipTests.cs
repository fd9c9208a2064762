using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class MailVipTests
    {
        private static UserManager user { get { return TMonoSingleton<UserManager>.Instance; } }

        private static void landWithPosts(GameHarness game, params ulong[] ids)
        {
            long expire = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + 3600;
            game.EditLanding(landing => landing["postInfos"] = JsonNode.Parse(
                "[" + string.Join(",", ids.Select(id => "{\"postId\": " + id + ", \"expireDateTimestamp\": " + expire + "}")) + "]"));
            game.LandSettled();
        }

        private static ulong[] postIds()
        {
            return user.PostBag.PostBox.Select(p => p.postId).ToArray();
        }

        private static int vipRequests(GameHarness game)
        {
            return game.Sent<VipDataRequest>().Count;
        }

        private static void benefit(VipBenefitType type, uint value)
        {
            user.VipBag.AddAndUpdateBenefitInfo(new VipBenefitInfo { benefitType = (int)type, value = value });
        }

        private static UIPostBox openPostBox(UIMain main)
        {
            main.OnClickPostBoxButton();
            UIPostBox box = Assert.IsType<UIPostBox>(UIManager.Instance.GetCurrentUI());
            GameHarness.Wait();
            return box;
        }

        // The shown cells, top first, as their remaining times.
        private static List<UIPostCell> cells(UIPostBox box)
        {
            return GameHarness.All<UIPostCell>(box.transform).Where(cell => cell.gameObject.activeSelf).ToList();
        }

        // MB1: the mailbox loads the server list into the box (new first, a known one replaced, an expired one gone),
        // draws a cell per post and adds one when new mail comes with any answer.
        [Fact]
        public void MailboxLoadsTheServerListAndDrawsNewMail()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithPosts(game, 1);
                long expire = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + 7200;
                game.Answer("PostBoxDataRequest", "{\"postList\": [{\"postId\": 1, \"popup\": \"new\", \"expireDateTimestamp\": " + expire + "}, {\"postId\": 5, \"expireDateTimestamp\": " + expire + "}]}");
                user.PostBag.PostBox.Add(new PostInfo { postId = 9, expireDateTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) - 1 });
                UIMain main = TMonoSingleton<UIManager>.Instance.GetCurrentUI() as UIMain;

                UIPostBox box = openPostBox(main);

                Assert.Single(game.Sent<PostBoxDataRequest>());
                Assert.Equal(new ulong[] { 5, 1 }, postIds());
                Assert.Equal("new", user.PostBag.PostBox[1].popup);
                Assert.Equal(2, cells(box).Count);
                Assert.Equal("2", GameHarness.Child<Text>(box, "m_textPostCount").text);
                Assert.StartsWith("01:59:", GameHarness.Child<Text>(cells(box)[0], "m_textRemainingTime").text);

                game.Answer("VipDataRequest", "{\"grade\": 0, \"vipInfos\": [{\"benefitType\": 16}], \"newPosts\": [{\"postId\": 6, \"expireDateTimestamp\": " + expire + "}]}");
                Assert.Equal("", GameHarness.Wait(done => user.VipBag.RequestVipData(done)));
                Assert.Equal(3, cells(box).Count);
            }
        }

        // MB2: one post and then all are received from the mailbox: the posts go, the reward is credited and listed in
        // the mail result popup; a refused claim keeps the posts and alerts.
        [Fact]
        public void ReceivingMailCreditsAndListsTheReward()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithPosts(game, 1, 2, 3);
                UIPostBox box = openPostBox(TMonoSingleton<UIManager>.Instance.GetCurrentUI() as UIMain);
                game.Answer("PostBoxReceiveRequest", "{\"rewardResult\": {\"gold\": 500, \"itemList\": [{\"dataId\": 3, \"count\": 1}]}}");

                cells(box)[2].OnClickReceiveButton();
                GameHarness.Wait();

                Assert.Equal(new ulong[] { 1 }, game.Sent<PostBoxReceiveRequest>().Last().posts);
                Assert.Equal(new ulong[] { 3, 2 }, postIds());
                Assert.Equal(2, cells(box).Count);
                Assert.Equal(13000, user.Gold);
                Assert.Equal(1U, user.ItemBag.InventoryItems.Single(i => i.dataId == 3).count);
                UIMailResultPopup result = GameHarness.Popup<UIMailResultPopup>();
                string rewards = GameHarness.Child<Text>(result, "m_textRewards").text;
                Assert.Contains(" x500", rewards);
                Assert.Contains(CommonDCUILogic.GetRewardName(new RewardInfo { rewardType = (int)RewardType.kItem, typeId = 3 }) + " x1", rewards);
                result.OnClickCloseButton();

                game.Answer("PostBoxReceiveRequest", "{\"errorCode\": 1}");
                box.OnClickReceiveAllButton();
                GameHarness.Wait();
                Assert.Equal(new ulong[] { 3, 2 }, game.Sent<PostBoxReceiveRequest>().Last().posts);
                Assert.Equal(new ulong[] { 3, 2 }, postIds());
                Assert.Contains("ServerError", GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();

                game.Answer("PostBoxReceiveRequest", "{\"rewardResult\": {\"cash\": 10}}");
                box.OnClickReceiveAllButton();
                GameHarness.Wait();
                Assert.Empty(postIds());
                Assert.Empty(cells(box));
                Assert.Equal(310, user.Cash);
                Assert.NotNull(GameHarness.Popup<UIMailResultPopup>());
            }
        }

        // V1: spending cash counts toward the next grade; reaching its charge asks for the VIP data and raises the grade.
        [Fact]
        public void SpendingPastTheNextChargeReloadsVip()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing =>
                {
                    landing["userInfo"]["cash"] = 1000;
                    landing["userInfo"]["cashCumulative"] = 9900;
                });
                game.Land();
                GameHarness.StepUntil(() => vipRequests(game) == 1);
                List<int> raised = new List<int>();
                user.VIPChanged = grade => raised.Add(grade);
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 16, \"value\": 1}]}");

                user.Cash += 500;
                user.Cash -= 50;
                EngineLoop.Step(5);
                Assert.Equal(1, vipRequests(game));

                user.Cash -= 50;
                GameHarness.StepUntil(() => raised.Count == 1);
                Assert.Equal(2, vipRequests(game));
                Assert.Equal(1, user.VIP);
                Assert.Equal(new[] { 1 }, raised);
                Assert.Equal(1, user.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate));
            }
        }

        // V2: a used benefit counts down once the server accepts; a benefit not held is left alone.
        [Fact]
        public void UsingABenefitCountsItDown()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                benefit(VipBenefitType.kDungeonClearTicket, 3);

                Assert.Equal("", GameHarness.Wait(done => user.VipBag.RequestUseVipBenefit(VipBenefitType.kDungeonClearTicket, done)));

                Assert.Equal((uint)VipBenefitType.kDungeonClearTicket, game.Sent<VipBenefitUseRequest>().Last().benefitType);
                Assert.Equal(2, user.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket));
                user.VipBag.UseBenefit(VipBenefitType.kDungeonContinue, 1);
                Assert.Null(user.VipBag.GetBenefitInfo(VipBenefitType.kDungeonContinue));

                game.Answer("VipBenefitUseRequest", "{\"errorCode\": 1}");
                Assert.Equal("ServerError", GameHarness.Wait(done => user.VipBag.RequestUseVipBenefit(VipBenefitType.kDungeonClearTicket, done)));
                Assert.Equal(2, user.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket));
            }
        }

        // V3: bonuses add their whole percent to the reward and the snapshot; without the benefit nothing changes.
        [Fact]
        public void VipBonusesAddTheirPercent()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                RewardResultInfo reward = new RewardResultInfo { gold = 1000, userInfo = new UserBasicInfo { gold = 13500 } };
                user.VipBag.AttachGoldBuyBonus(reward);
                Assert.Equal(1000, reward.gold);

                benefit(VipBenefitType.kGoldBuyBonus, 15);
                benefit(VipBenefitType.kExpBonus, 10);
                user.VipBag.AttachGoldBuyBonus(reward);
                Assert.Equal(1150, reward.gold);
                Assert.Equal(13650UL, reward.userInfo.gold);
                Assert.Equal(275, user.VipBag.AttachMonsterCardExpBonus(250));
                Assert.Equal(115, user.VipBag.AttachMonsterCardExpBonus(105));

                UIBenefit row = new GameObject("UIBenefit").AddComponent<UIBenefit>();
                row.SetBenefit(new VipBenefitData { benefit_type = 21, benefit_value = 12000, benefit_desc = "vip_benefit_16" });
                Assert.Equal(LogicDataManager.Instance.StringBagStorage.GetString("vip_benefit_16"), row.transform.Find("m_textTitle").GetComponent<Text>().text);
                Assert.Equal("12,000", row.transform.Find("m_textCount").GetComponent<Text>().text);
            }
        }
    }
}
