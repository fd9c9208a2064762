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
            game.Land();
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

        // MB1: the server list merges into the box: new posts first, a known one replaced, not doubled.
        [Fact]
        public void MailboxLoadMergesTheServerList()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithPosts(game, 1);
                game.Answer("PostBoxDataRequest", "{\"postList\": [{\"postId\": 1, \"popup\": \"new\"}, {\"postId\": 5}]}");

                Assert.Equal("", GameHarness.Wait(done => user.PostBag.RequestPostData(done)));

                Assert.Equal(new ulong[] { 5, 1 }, postIds());
                Assert.Equal("new", user.PostBag.PostBox[1].popup);
            }
        }

        // MB2: claiming removes the posts and credits the reward; a refused claim keeps them.
        [Fact]
        public void ClaimingMailCreditsTheRewardAndRemovesThePosts()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithPosts(game, 1, 2);
                game.Answer("PostBoxReceiveRequest", "{\"rewardResult\": {\"gold\": 500, \"itemList\": [{\"dataId\": 3, \"count\": 1}]}}");
                RewardResultInfo reward = null;
                string result = null;

                user.PostBag.ReceivePost(new List<ulong> { 1 }, (error, r) => { result = error; reward = r; });
                GameHarness.StepUntil(() => result != null);

                Assert.Equal("", result);
                Assert.Equal(500, reward.gold);
                Assert.Equal(new ulong[] { 1 }, game.Sent<PostBoxReceiveRequest>().Last().posts);
                Assert.Equal(new ulong[] { 2 }, postIds());
                Assert.Equal(13000, user.Gold);
                Assert.Equal(1U, user.ItemBag.InventoryItems.Single(i => i.dataId == 3).count);

                game.Answer("PostBoxReceiveRequest", "{\"errorCode\": 1}");
                result = null;
                user.PostBag.ReceivePost(new List<ulong> { 2 }, (error, r) => { result = error; reward = r; });
                GameHarness.StepUntil(() => result != null);
                Assert.Equal("ServerError", result);
                Assert.Null(reward);
                Assert.Equal(new ulong[] { 2 }, postIds());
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
