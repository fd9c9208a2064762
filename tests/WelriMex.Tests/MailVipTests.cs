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

        // The currency shop on its gold tab, opened from the lobby's shop.
        private static UIShopCurrency goldTab()
        {
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickShopButton();
            ((UIShop)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickMainViewCurrencyShopButton();
            UIShopCurrency currency = Assert.IsType<UIShopCurrency>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            currency.OnTab((int)ShopGoodGroup.kGold);
            return currency;
        }

        // Buys the gold tab's product (10,000 gold for 10 cash) and waits for the reward.
        private static void buyGold(GameHarness game, UIShopCurrency currency)
        {
            game.Answer("StoreStockBuyRequest", "{ \"rewardResult\": { \"gold\": 10000 } }");
            int gold = user.Gold;
            GameHarness.All<UICurrencyProduct>(currency.transform).First(p => p.gameObject.activeSelf).OnClickSlot();
            GameHarness.Popup<UIPurchasePopup>().OkayButtonClicked();
            GameHarness.StepUntil(() => user.Gold != gold);
        }

        // V1: the currency shop shows the grade and its benefit rows; cash spent there that reaches the next grade's charge asks for the
        // VIP data again, and the shop redraws the new grade; spending short of it asks for nothing.
        [Fact]
        public void SpendingPastTheNextChargeReloadsVip()
        {
            using (GameHarness game = new GameHarness())
            {
                game.EditLanding(landing => landing["userInfo"]["cashCumulative"] = 9985);
                game.Land();
                GameHarness.StepUntil(() => vipRequests(game) == 1);
                UIShopCurrency currency = goldTab();
                Assert.Equal("VIP 0", GameHarness.Child<Text>(currency, "m_textVipGrade").text);
                Assert.Equal(GameHarness.Str("vip_benefit_16"), GameHarness.Child<Text>(GameHarness.Child<UIBenefit>(currency, "m_benefits[0]"), "m_textTitle").text);
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 16, \"value\": 1}]}");

                buyGold(game, currency);
                EngineLoop.Step(5);
                Assert.Equal(1, vipRequests(game));

                buyGold(game, currency);
                GameHarness.StepUntil(() => user.VIP == 1);
                Assert.Equal(2, vipRequests(game));
                Assert.Equal("VIP 1", GameHarness.Child<Text>(currency, "m_textVipGrade").text);
                Assert.Equal("1", GameHarness.Child<Text>(GameHarness.Child<UIBenefit>(currency, "m_benefits[0]"), "m_textCount").text);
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

        // V3: with the grade's bonuses, a gold pack bought in the shop gives its whole percent more (15 %: 11,500), and so does the exp a
        // card grows by (10 %); without them nothing is added.
        [Fact]
        public void VipBonusesAddTheirPercent()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 21, \"value\": 15}, {\"benefitType\": 22, \"value\": 10}]}");
                game.Land();
                GameHarness.StepUntil(() => user.VIP == 1);
                buyGold(game, goldTab());
                Assert.Equal(12500 + 11500, user.Gold);

                ClientMonsterCard card = user.UserMonsterCardBag.MonsterCards[0];
                int exp = card.Exp;
                Assert.Equal("", GameHarness.Wait(done => user.GrowUpMonsterCard(card, new List<ClientMonsterCard> { user.UserMonsterCardBag.MonsterCards[1] }, null, done)));
                Assert.Equal(exp + 66, card.Exp); // the material gives 50 + 10 x its level 1, and 10 % more

                RewardResultInfo reward = new RewardResultInfo { gold = 1000 };
                benefit(VipBenefitType.kGoldBuyBonus, 0);
                Assert.Equal(1000, user.VipBag.AttachGoldBuyBonus(reward).gold);
            }
        }
    }
}
