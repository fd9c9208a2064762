/*
 * Mail and VIP behaviour is checked end to end: helpers land the account with chosen posts, open
 * the mailbox or the currency shop from the lobby, and read the shown cells and texts. Server
 * replies are set with game.Answer before the action that sends the matching request, and a reply
 * stays in use until it is replaced. VipBag and PostBag on the shared UserManager hold the state
 * that the screens redraw from. Spending cash and new mail that arrive through other replies must
 * reach screens already open.
 */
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

        /// <summary>
        /// Every post expires one hour ahead, so none expires during the test. LandSettled lands
        /// and then waits for the landing requests.
        /// </summary>
        private static void landWithPosts(GameHarness game, params ulong[] ids)
        {
            long expire = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + 3600;
            game.EditLanding(landing => landing["postInfos"] = JsonNode.Parse(
                "[" + string.Join(",", ids.Select(id => "{\"postId\": " + id + ", \"expireDateTimestamp\": " + expire + "}")) + "]"));
            game.LandSettled();
        }

        private static ulong[] postIds()
        {
            // Ids are listed in the order the post box holds them, which is the order the cells
            // are drawn.
            return user.PostBag.PostBox.Select(p => p.postId).ToArray();
        }

        private static int vipRequests(GameHarness game)
        {
            // Counts every VipDataRequest sent since landing, including the one landing itself
            // sends.
            return game.Sent<VipDataRequest>().Count;
        }

        private static void benefit(VipBenefitType type, uint value)
        {
            // Adds a benefit of that type, or updates it if already held, with the given value.
            user.VipBag.AddAndUpdateBenefitInfo(new VipBenefitInfo { benefitType = (int)type, value = value });
        }

        private static UIPostBox openPostBox(UIMain main)
        {
            main.OnClickPostBoxButton();
            UIPostBox box = Assert.IsType<UIPostBox>(UIManager.Instance.GetCurrentUI());
            // Waits for the mailbox's data request to be answered, so the list is loaded when the
            // box is returned.
            GameHarness.Wait();
            return box;
        }

        // The shown cells, top first, as their remaining times.
        private static List<UIPostCell> cells(UIPostBox box)
        {
            // Pooled cells that are hidden are left out.
            return GameHarness.All<UIPostCell>(box.transform).Where(cell => cell.gameObject.activeSelf).ToList();
        }

        // The mailbox loads the server list into the box (new first, a known one replaced, an expired one gone),
        // draws a cell per post and adds one when new mail comes with any answer.
        [Fact]
        public void MailboxLoadsTheServerListAndDrawsNewMail()
        {
            using (GameHarness game = new GameHarness())
            {
                landWithPosts(game, 1);
                long expire = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + 7200;
                // The server returns post 1 again, now carrying a popup and a two-hour expiry,
                // plus a new post 5.
                game.Answer("PostBoxDataRequest", "{\"postList\": [{\"postId\": 1, \"popup\": \"new\", \"expireDateTimestamp\": " + expire + "}, {\"postId\": 5, \"expireDateTimestamp\": " + expire + "}]}");
                // Post 9 expired a second ago, so loading drops it.
                user.PostBag.PostBox.Add(new PostInfo { postId = 9, expireDateTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow) - 1 });
                UIMain main = TMonoSingleton<UIManager>.Instance.GetCurrentUI() as UIMain;

                UIPostBox box = openPostBox(main);

                Assert.Single(game.Sent<PostBoxDataRequest>());
                // The new post 5 comes first and the known post 1 is replaced by the server's
                // copy. With 9 gone, two posts remain.
                Assert.Equal(new ulong[] { 5, 1 }, postIds());
                Assert.Equal("new", user.PostBag.PostBox[1].popup);
                Assert.Equal(2, cells(box).Count);
                Assert.Equal("2", GameHarness.Child<Text>(box, "m_textPostCount").text);
                // The top post's 7,200-second expiry, counted down a moment, reads 01:59.
                Assert.StartsWith("01:59:", GameHarness.Child<Text>(cells(box)[0], "m_textRemainingTime").text);

                // New mail arrives inside a VIP reply. An empty result string means success, and
                // the open box gains a third cell.
                game.Answer("VipDataRequest", "{\"grade\": 0, \"vipInfos\": [{\"benefitType\": 16}], \"newPosts\": [{\"postId\": 6, \"expireDateTimestamp\": " + expire + "}]}");
                Assert.Equal("", GameHarness.Wait(done => user.VipBag.RequestVipData(done)));
                Assert.Equal(3, cells(box).Count);
            }
        }

        // One post and then all are received from the mailbox: the posts go, the reward is credited and listed in
        // the mail result popup; a refused claim keeps the posts and alerts.
        [Fact]
        public void ReceivingMailCreditsAndListsTheReward()
        {
            using (GameHarness game = new GameHarness())
            {
                // The box lists the posts newest first (3, 2, 1), so cells(box)[2] below is post
                // 1.
                landWithPosts(game, 1, 2, 3);
                UIPostBox box = openPostBox(TMonoSingleton<UIManager>.Instance.GetCurrentUI() as UIMain);
                game.Answer("PostBoxReceiveRequest", "{\"rewardResult\": {\"gold\": 500, \"itemList\": [{\"dataId\": 3, \"count\": 1}]}}");

                cells(box)[2].OnClickReceiveButton();
                GameHarness.Wait();

                Assert.Equal(new ulong[] { 1 }, game.Sent<PostBoxReceiveRequest>().Last().posts);
                Assert.Equal(new ulong[] { 3, 2 }, postIds());
                Assert.Equal(2, cells(box).Count);
                // 12,500 plus 500 gives 13,000.
                Assert.Equal(13000, user.Gold);
                Assert.Equal(1U, user.ItemBag.InventoryItems.Single(i => i.dataId == 3).count);
                UIMailResultPopup result = GameHarness.Popup<UIMailResultPopup>();
                string rewards = GameHarness.Child<Text>(result, "m_textRewards").text;
                Assert.Contains(" x500", rewards);
                Assert.Contains(CommonDCUILogic.GetRewardName(new RewardInfo { rewardType = (int)RewardType.kItem, typeId = 3 }) + " x1", rewards);
                result.OnClickCloseButton();

                // A non-zero error code makes the claim fail. Both posts stay, and the alert names
                // the server error.
                game.Answer("PostBoxReceiveRequest", "{\"errorCode\": 1}");
                box.OnClickReceiveAllButton();
                GameHarness.Wait();
                // Receive-all sends every post left, in box order.
                Assert.Equal(new ulong[] { 3, 2 }, game.Sent<PostBoxReceiveRequest>().Last().posts);
                Assert.Equal(new ulong[] { 3, 2 }, postIds());
                Assert.Contains("ServerError", GameHarness.AlertText());
                GameHarness.Popup<UIAlertPopup>().OkayButtonClicked();

                game.Answer("PostBoxReceiveRequest", "{\"rewardResult\": {\"cash\": 10}}");
                box.OnClickReceiveAllButton();
                GameHarness.Wait();
                Assert.Empty(postIds());
                Assert.Empty(cells(box));
                // 300 cash plus 10 gives 310, and the box is empty.
                Assert.Equal(310, user.Cash);
                Assert.NotNull(GameHarness.Popup<UIMailResultPopup>());
            }
        }

        // The currency shop on its gold tab, opened from the lobby's shop.
        private static UIShopCurrency goldTab()
        {
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickShopButton();
            ((UIShop)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickMainViewCurrencyShopButton();
            UIShopCurrency currency = Assert.IsType<UIShopCurrency>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            // Opens the gold tab, whose first active product buyGold buys.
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
            // Steps frames until the canned reward has changed the gold.
            GameHarness.StepUntil(() => user.Gold != gold);
        }

        // The currency shop shows the grade and its benefit rows; cash spent there that reaches the next grade's charge asks for the
        // VIP data again, and the shop redraws the new grade; spending short of it asks for nothing.
        [Fact]
        public void SpendingPastTheNextChargeReloadsVip()
        {
            using (GameHarness game = new GameHarness())
            {
                // Each buy spends 10 cash. The first brings the total to 9,995, still short of the
                // next grade's charge; the second brings it to 10,005, which reaches it.
                game.EditLanding(landing => landing["userInfo"]["cashCumulative"] = 9985);
                game.Land();
                // Landing sends one VIP request by itself.
                GameHarness.StepUntil(() => vipRequests(game) == 1);
                UIShopCurrency currency = goldTab();
                Assert.Equal("VIP 0", GameHarness.Child<Text>(currency, "m_textVipGrade").text);
                Assert.Equal(GameHarness.Str("vip_benefit_16"), GameHarness.Child<Text>(GameHarness.Child<UIBenefit>(currency, "m_benefits[0]"), "m_textTitle").text);
                // The grade 1 reply is set now but is used only when the second buy triggers a
                // reload.
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 16, \"value\": 1}]}");

                buyGold(game, currency);
                // Extra frames give any reload a chance to go out. The count staying at 1 shows
                // none did.
                EngineLoop.Step(5);
                Assert.Equal(1, vipRequests(game));

                buyGold(game, currency);
                GameHarness.StepUntil(() => user.VIP == 1);
                Assert.Equal(2, vipRequests(game));
                Assert.Equal("VIP 1", GameHarness.Child<Text>(currency, "m_textVipGrade").text);
                // The shop redraws the benefit row with the new value.
                Assert.Equal("1", GameHarness.Child<Text>(GameHarness.Child<UIBenefit>(currency, "m_benefits[0]"), "m_textCount").text);
                Assert.Equal(1, user.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate));
            }
        }

        // A used benefit counts down once the server accepts; a benefit not held is left alone.
        [Fact]
        public void UsingABenefitCountsItDown()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                benefit(VipBenefitType.kDungeonClearTicket, 3);

                // The default reply succeeds: the request names the benefit, and the local count
                // goes from 3 to 2.
                Assert.Equal("", GameHarness.Wait(done => user.VipBag.RequestUseVipBenefit(VipBenefitType.kDungeonClearTicket, done)));

                Assert.Equal((uint)VipBenefitType.kDungeonClearTicket, game.Sent<VipBenefitUseRequest>().Last().benefitType);
                Assert.Equal(2, user.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket));
                user.VipBag.UseBenefit(VipBenefitType.kDungeonContinue, 1);
                // Using a benefit that is not held does not create an entry for it.
                Assert.Null(user.VipBag.GetBenefitInfo(VipBenefitType.kDungeonContinue));

                game.Answer("VipBenefitUseRequest", "{\"errorCode\": 1}");
                // The failure reaches the callback as ServerError, and the count stays at 2.
                Assert.Equal("ServerError", GameHarness.Wait(done => user.VipBag.RequestUseVipBenefit(VipBenefitType.kDungeonClearTicket, done)));
                Assert.Equal(2, user.VipBag.GetBenefitValue(VipBenefitType.kDungeonClearTicket));
            }
        }

        // With the grade's bonuses, a gold pack bought in the shop gives its whole percent more (15 %: 11,500), and so does the exp a
        // card grows by (10 %).
        [Fact]
        public void VipBonusesAddTheirPercent()
        {
            using (GameHarness game = new GameHarness())
            {
                // Set before landing, so the landing's own VIP request gets grade 1 with 15 and 10
                // percent bonuses.
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 21, \"value\": 15}, {\"benefitType\": 22, \"value\": 10}]}");
                game.Land();
                GameHarness.StepUntil(() => user.VIP == 1);
                buyGold(game, goldTab());
                // The 10,000-gold pack with 15 percent more gives 11,500 on top of 12,500.
                Assert.Equal(12500 + 11500, user.Gold);

                // The first card grows, and the second is used as material.
                ClientMonsterCard card = user.UserMonsterCardBag.MonsterCards[0];
                int exp = card.Exp;
                Assert.Equal("", GameHarness.Wait(done => user.GrowUpMonsterCard(card, new List<ClientMonsterCard> { user.UserMonsterCardBag.MonsterCards[1] }, null, done)));
                Assert.Equal(exp + 66, card.Exp); // the material gives 50 + 10 x its level 1, and 10 % more
            }
        }
    }
}
