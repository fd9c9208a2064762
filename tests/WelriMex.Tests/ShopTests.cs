/*
 * Plays the shop screens and StoreManager against scripted server answers, starting from a landed
 * player (Play.Land). The cash, gold and friend point values asserted here are the landing
 * balances: 300 cash, 12,500 gold and 20 friend points. Helpers build store JSON, open screens
 * through UIManager, and look only at components active in the hierarchy. Each test registers an
 * answer before the action that sends the request, pumps the loop with GameHarness.StepUntil, then
 * checks what was sent, the balances and the cached store data. Static hooks such as
 * FakeStore.Pays and StoreManager.StoreDataUpdated are restored in finally blocks so a failed
 * assert cannot leak into later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    public class ShopTests
    {
        /// <summary>
        /// Returns current Unix seconds plus an offset; a negative offset gives a past time. For
        /// example, now(-10) is ten seconds ago, which marks a listing as expired or a free draw as
        /// available.
        /// </summary>
        private static long now(int seconds)
        {
            return TimeUtility.GetUnixTimestamp(DateTime.UtcNow) + seconds;
        }

        /// <summary>
        /// Transform.Find resolves the name against owner's children, so field must be a child name
        /// or path under owner; the child's Text content is returned.
        /// </summary>
        private static string text(Component owner, string field)
        {
            return owner.transform.Find(field).GetComponent<Text>().text;
        }

        private static StoreManager store
        {
            get { return TMonoSingleton<StoreManager>.Instance; }
        }

        /// <summary>
        /// The cast requires the lobby (UIMain) to be the current screen, as it is right after
        /// Play.Land. IsType then fails unless the shop opened.
        /// </summary>
        private static UIShop openShop()
        {
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickShopButton();
            return Assert.IsType<UIShop>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
        }

        /// <summary>
        /// tab takes a ShopGoodGroup value cast to int.
        /// </summary>
        private static UIShopCurrency openCurrencyShop(int tab)
        {
            openShop().OnClickMainViewCurrencyShopButton();
            UIShopCurrency currency = Assert.IsType<UIShopCurrency>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            currency.OnTab(tab);
            return currency;
        }

        private static List<T> shown<T>(Component screen) where T : Component
        {
            // Inactive objects are filtered out, so hidden templates and closed tabs are not
            // counted. Order follows GameHarness.All.
            return GameHarness.All<T>(screen.transform).Where(c => c.gameObject.activeInHierarchy).ToList();
        }

        // The hub leads to the currency shop, the black market and (through its normal shop) the summon screen, whose stores are loaded first.
        [Fact]
        public void ShopHubReachesItsScreens()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                UIManager ui = TMonoSingleton<UIManager>.Instance;
                UIShop shop = openShop();

                shop.OnClickMainViewCurrencyShopButton();
                Assert.IsType<UIShopCurrency>(ui.GetCurrentUI());
                // Opening the currency shop deactivates the hub, and the back press returns to the
                // same hub instance.
                Assert.False(shop.IsActive());
                ui.OnBackPressed();
                Assert.Same(shop, ui.GetCurrentUI());

                shop.OnClickMainViewNormalShopButton();
                Assert.IsType<UIBlackMarket>(ui.GetCurrentUI());
                ui.OnBackPressed();

                // The summon answer must be in place before the normal shop button is pressed,
                // because the summon screen appears only after its store data loads. The assert
                // then checks that exactly one StoreSummonDataRequest went out.
                game.Answer("StoreSummonDataRequest", "{ \"storeSummonList\": [ { \"storeId\": 1, \"endTimestamp\": " + now(86400) + ", \"stockList\": [ { \"button\": 2, \"costType\": 2, \"costValue\": 100 } ] } ] }");
                GameHarness.Child<UINormalShop>(shop, "m_normalShopView").OnClickMainViewNormalShopButton();
                GameHarness.StepUntil(() => ui.GetCurrentUI() is UIShopMonsterCardGacha);
                Assert.Single(game.Sent<StoreSummonDataRequest>());
            }
        }

        // The cash tab shows the real-money product at its store price only; the gold tab the in-game one with its price only; the package tab the offers with their limits.
        [Fact]
        public void CurrencyShopShowsEachTabsProducts()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                UIShopCurrency currency = openCurrencyShop((int)ShopGoodGroup.kCash);
                UICurrencyProduct cash = shown<UICurrencyProduct>(currency).Single();
                // Every visible Price text shows the store's localized price string, and the
                // hidden currency icon marks this as a real-money price.
                Assert.Equal(new[] { "1,100 원", "1,100 원" }, shown<Text>(cash).Where(t => t.name.Contains("Price")).Select(t => t.text));
                Assert.False(cash.transform.Find("m_imageCurrencyIcon").gameObject.activeSelf);
                Assert.Contains("+10 bonus", text(cash, "m_textProductBonus"));

                currency.OnTab((int)ShopGoodGroup.kGold);
                UICurrencyProduct gold = shown<UICurrencyProduct>(currency).Single();
                // The gold tab's product shows its price of 10, which a later test confirms is
                // charged in cash, and its reward of 10,000 gold as the bonus text.
                Assert.Equal(new[] { "10", "10" }, shown<Text>(gold).Where(t => t.name.Contains("Price")).Select(t => t.text));
                Assert.Equal("10,000", text(gold, "m_textProductBonus"));

                // Package 1 has priority 2 and a 3-of-5 buy limit; package 2 has priority 1. The
                // displayed order [2, 1] therefore follows ascending priority, and the second
                // slot, package 1, shows 3/5.
                game.Answer("StorePackageDataRequest", "{ \"storePackageList\": [ { \"packageId\": 1, \"iapId\": 2, \"desc\": \"product_name_2\", \"priority\": 2, \"buyType\": 11, \"buyValue\": 5, \"buyCount\": 3 }, "
                    + "{ \"packageId\": 2, \"iapId\": 1, \"desc\": \"product_name_1\", \"priority\": 1, \"buyType\": 1 } ] }");
                currency.OnTab((int)ShopGoodGroup.kPackage);
                GameHarness.StepUntil(() => shown<UIPackageProduct>(currency).Count == 2);
                // Switching to the package tab hides the currency products entirely.
                Assert.Empty(shown<UICurrencyProduct>(currency));
                Assert.Equal(new uint[] { 2, 1 }, shown<UIPackageProduct>(currency).Select(p => p.GetStorePackageInfo().packageId));
                Assert.EndsWith("3/5</color>", text(shown<UIPackageProduct>(currency)[1], "m_textProductDescription"));
            }
        }

        // Packages come sorted by priority, and each buy type has its own rule.
        [Fact]
        public void PackagesAreSortedAndKeepTheirBuyLimits()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // Sorted by priority, the order is 2(1), 5(2), 3(3), 4(4), 1(5), 6(6).
                // Purchasable, by the assert below: buy type 1 only while buyCount is 0 (1 yes, 2
                // no); types 11 and 12 while 3 of 5 (yes) but not 5 of 5 (no); type 21 only inside
                // its time window (5 ended 10s ago, no; 6 still open, yes).
                game.Answer("StorePackageDataRequest", "{ \"storePackageList\": [ "
                    + "{ \"packageId\": 1, \"priority\": 5, \"buyType\": 1, \"buyCount\": 0 }, { \"packageId\": 2, \"priority\": 1, \"buyType\": 1, \"buyCount\": 1 }, "
                    + "{ \"packageId\": 3, \"priority\": 3, \"buyType\": 11, \"buyValue\": 5, \"buyCount\": 3 }, { \"packageId\": 4, \"priority\": 4, \"buyType\": 12, \"buyValue\": 5, \"buyCount\": 5 }, "
                    + $"{{ \"packageId\": 5, \"priority\": 2, \"buyType\": 21, \"startTimestamp\": {now(-100)}, \"endTimestamp\": {now(-10)} }}, "
                    + $"{{ \"packageId\": 6, \"priority\": 6, \"buyType\": 21, \"startTimestamp\": {now(-100)}, \"endTimestamp\": {now(100)} }} ] }}");
                string result = null;
                // The callback receives an error string; any value, even an empty one, ends the
                // wait.
                store.RequestPackageStoreData(error => result = error);
                GameHarness.StepUntil(() => result != null);

                Assert.Equal(new uint[] { 2, 5, 3, 4, 1, 6 }, store.PackageStoreList.Select(p => p.packageId));
                Assert.Equal(new[] { false, false, true, false, true, true }, store.PackageStoreList.Select(store.CanPurchasePackage));
                // Index 4 is package 1 (buy type 1, count 0); one more buy closes it.
                store.AddBuyCount(store.PackageStoreList[4], 1);
                Assert.False(store.CanPurchasePackage(store.PackageStoreList[4]));
            }
        }

        /// <summary>
        /// Scripts the ready answer with payload P-7, starts a Google purchase for iapId and
        /// returns the error string, where an empty string means success.
        /// </summary>
        private static string buy(GameHarness game, int iapId)
        {
            game.Answer("PurchaseReadyRequest", "{ \"developerPayload\": \"P-7\" }");
            string result = null;
            store.PurchaseReadyRequest(iapId, PurchasePlatformType.kGoogle, error => result = error);
            GameHarness.StepUntil(() => result != null);
            return result;
        }

        // Buying the real-money product: the ready step reaches the server, the store stand-in declines, the player is told; nothing is validated, cached or credited.
        [Fact]
        public void UnpaidPurchaseCreditsNothing()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                game.Answer("PurchaseReadyRequest", "{ \"developerPayload\": \"P-7\" }");
                // FakeStore.Pays is false here, so the store declines after the ready request and
                // the player sees an alert naming the failure reason.
                shown<UICurrencyProduct>(openCurrencyShop((int)ShopGoodGroup.kCash)).Single().OnClickSlot();
                GameHarness.StepUntil(() => GameHarness.AlertText() != null);

                PurchaseReadyRequest ready = game.Sent<PurchaseReadyRequest>().Single();
                // The cash tab's product is iapId 1, sent with the Google platform value.
                Assert.Equal((1u, (uint)PurchasePlatformType.kGoogle), (ready.iapId, ready.iapPlatformType));
                Assert.Contains(PurchaseFailureReason.PaymentDeclined.ToString(), GameHarness.AlertText());
                Assert.Empty(game.Sent<PurchaseValidationRequest>());
                // Nothing is cached under 10001, the same key the validation tests read.
                Assert.Null(store.GetValidationRequestMessage(10001));
                // Cash stays at its landing value of 300.
                Assert.Equal(300, (int)user.Cash);
            }
        }

        // A paid purchase sends the ready payload and the store receipt for validation; once validated the cached request is dropped.
        [Fact]
        public void PaidPurchaseIsValidatedByTheServer()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // FakeStore.Pays is static, so it is reset in finally even if buy throws.
                FakeStore.Pays = true;
                try
                {
                    Assert.Equal("", buy(game, 1));
                }
                finally
                {
                    FakeStore.Pays = false;
                }

                PurchaseValidationRequest sent = game.Sent<PurchaseValidationRequest>().Single();
                Assert.Equal(("P-7", (uint)PurchasePlatformType.kGoogle), (sent.developerPayload, sent.iapPlatformType));
                // The receipt sent for validation embeds the ready step's payload, P-7.
                Assert.Contains("\"Payload\":\"P-7\"", sent.receipt);
                // After a successful validation the cached request is gone.
                Assert.Null(store.GetValidationRequestMessage(10001));
            }
        }

        // A refused validation is reported and stays cached for a later re-send.
        [Fact]
        public void RefusedValidationStaysCached()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // errorCode 1 makes the server refuse the validation.
                game.Answer("PurchaseValidationRequest", "{ \"errorCode\": 1 }");
                FakeStore.Pays = true;
                string result;
                try
                {
                    result = buy(game, 2);
                }
                finally
                {
                    FakeStore.Pays = false;
                }

                Assert.NotEqual("", result);
                // The refused request stays cached under 10001 with the ready payload, ready to be
                // sent again.
                Assert.Equal("P-7", store.GetValidationRequestMessage(10001).developerPayload);
            }
        }

        // The gold tab's product bought with cash: confirmed, it takes its table cost (10 cash) and credits the server's reward.
        [Fact]
        public void ShopItemCostsItsTablePriceAndCreditsTheReward()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                game.Answer("StoreStockBuyRequest", "{ \"rewardResult\": { \"gold\": 10000 } }");
                shown<UICurrencyProduct>(openCurrencyShop((int)ShopGoodGroup.kGold)).Single().OnClickSlot();
                GameHarness.Popup<UIPurchasePopup>().OkayButtonClicked();
                // The loop runs until gold leaves its landing value of 12,500. The asserts then
                // expect 12,500 + 10,000 = 22,500 gold and 300 - 10 = 290 cash.
                GameHarness.StepUntil(() => user.Gold != 12500);

                StoreStockBuyRequest sent = game.Sent<StoreStockBuyRequest>().Single();
                // Store 1, product 1, bought without a coupon.
                Assert.Equal((1u, 1u, false), (sent.storeId, sent.productId, sent.isCoupon));
                Assert.Equal(290, (int)user.Cash);
                Assert.Equal(22500, (int)user.Gold);

                // An unknown product id throws KeyNotFoundException at once. The extra loop step
                // then confirms no second buy request was sent.
                Assert.Throws<KeyNotFoundException>(() => store.RequestPurchaseShopItem(99, StoreManager.StoreIDType.Currency_Gold, (error, buyResult) => { }));
                GameHarness.StepUntil(() => true);
                Assert.Single(game.Sent<StoreStockBuyRequest>());
            }
        }

        // Short of the cash, an alert instead of the purchase.
        [Fact]
        public void ShopItemWithoutTheCashAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                // 9 cash is one short of the product's cost of 10.
                Play.Land(game, cash: 9);
                shown<UICurrencyProduct>(openCurrencyShop((int)ShopGoodGroup.kGold)).Single().OnClickSlot();

                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());
                // The alert replaces the confirmation popup, so no purchase can proceed.
                Assert.Null(GameHarness.Popup<UIPurchasePopup>());
            }
        }

        /// <summary>
        /// Builds one stock JSON with cost type 3 and a single reward of type 2 worth 100, which
        /// slots display as "x100". Callers swap the cost type by string replacement.
        /// </summary>
        private static string stock(uint productId, uint cost, int count)
        {
            return $"{{ \"productId\": {productId}, \"costType\": 3, \"costValue\": {cost}, \"stock\": {count}, \"rewardBox\": {{ \"rewardList\": [ {{ \"rewardType\": 2, \"amount\": 100 }} ] }} }}";
        }

        private static string storeInfo(int storeId, int renewCostId, int renewCostValue, int secondsLeft, params string[] stocks)
        {
            // expireTimestamp is relative to now, so a negative secondsLeft makes the listing
            // already expired.
            return $"{{ \"storeId\": {storeId}, \"renewCostId\": {renewCostId}, \"renewCostValue\": {renewCostValue}, \"expireTimestamp\": {now(secondsLeft)}, \"stockBoxInfo\": {{ \"stockList\": [ {string.Join(", ", stocks)} ] }} }}";
        }

        private static void loadStore(GameHarness game, StoreType type, params string[] stores)
        {
            // The answer lists every store passed in; the helper then waits for RequestShopData's
            // callback.
            game.Answer("StoreDataRequest", "{ \"storeList\": [ " + string.Join(", ", stores) + " ] }");
            string result = null;
            store.RequestShopData(type, error => result = error);
            GameHarness.StepUntil(() => result != null);
        }

        // Only an expired listing with a renew cost is refreshed; the refreshed listing replaces the old one and is announced.
        [Fact]
        public void ExpiredRenewableListingsAreRefreshed()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // Stores: 5 (expired, renew cost 100), 8 (expired, no renew cost), 104 (expired,
                // renew cost 100), 9 (renewable but not expired). The single update request
                // asserted below is for store 5.
                loadStore(game, StoreType.kBlackMarket, storeInfo(5, 1, 100, -10, stock(1, 10, 1)), storeInfo(8, 0, 0, -10, stock(1, 10, 1)),
                    storeInfo(104, 1, 100, -10, stock(1, 10, 1)), storeInfo(9, 1, 100, 3600, stock(1, 10, 1)));
                // The refreshed store 5 carries product 2 instead of product 1, so the replacement
                // can be seen in the cache.
                game.Answer("StoreUpdateRequest", "{ \"resultType\": \"StoreDataResult\", \"storeList\": [ " + storeInfo(5, 1, 100, 3600, stock(2, 10, 1)) + " ] }");
                List<StoreManager.StoreIDType> updated = new List<StoreManager.StoreIDType>();
                Action<StoreManager.StoreIDType> onUpdated = id => updated.Add(id);
                // StoreDataUpdated is static; the handler is removed in finally.
                StoreManager.StoreDataUpdated += onUpdated;
                try
                {
                    int done = 0;
                    store.CheckShouldRefreshStoreData(() => done++);
                    GameHarness.StepUntil(() => done > 0);

                    StoreUpdateRequest sent = game.Sent<StoreUpdateRequest>().Single();
                    // An automatic refresh is neither forced nor VIP.
                    Assert.Equal((5u, false, false), (sent.storeId, sent.isForce, sent.isVip));
                    Assert.Equal(new[] { StoreManager.StoreIDType.BlackMarket }, updated);
                    // The cache now holds the refreshed stock, so the old listing was replaced
                    // rather than merged.
                    Assert.Equal(2u, store.GetStoreInfoData(StoreType.kBlackMarket, StoreManager.StoreIDType.BlackMarket).stockBoxInfo.stockList.Single().productId);
                }
                finally
                {
                    StoreManager.StoreDataUpdated -= onUpdated;
                }
            }
        }

        // With nothing to refresh the caller goes on at once.
        [Fact]
        public void NothingToRefreshGoesOnAtOnce()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // Store 8 has no renew cost and store 5 has not expired, so nothing qualifies. The
                // callback must run synchronously, with no loop step.
                loadStore(game, StoreType.kBlackMarket, storeInfo(8, 0, 0, -10, stock(1, 10, 1)), storeInfo(5, 1, 100, 3600, stock(1, 10, 1)));
                bool done = false;
                store.CheckShouldRefreshStoreData(() => done = true);
                Assert.True(done);
                Assert.Empty(game.Sent<StoreUpdateRequest>());
            }
        }

        // The black market loads its stock into its slots; a slot's detail buys the stock from the black market at its product's
        // cost (product 3, 1,000 gold), and the next cash slot (three are open at landing: the fourth, 80 cash) is unlocked
        // after a confirmation.
        [Fact]
        public void BlackMarketSellsItsStockAndUnlocksTheNextSlot()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                // Store 5 holds product 1 and product 3; product 3 is switched to cost type 1 at
                // 1,000 gold, with 2 in stock.
                game.Answer("StoreDataRequest", "{ \"storeList\": [ " + storeInfo(5, 2, 20, 3600, stock(1, 10, 1), stock(3, 1000, 2).Replace("\"costType\": 3", "\"costType\": 1")) + " ] }");
                openShop().OnClickMainViewNormalShopButton();
                UIBlackMarket market = Assert.IsType<UIBlackMarket>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
                GameHarness.StepUntil(() => store.GetStoreInfoData(StoreType.kBlackMarket, StoreManager.StoreIDType.BlackMarket) != null);
                Assert.Equal((int)StoreType.kBlackMarket, game.Sent<StoreDataRequest>().Single().storeType);
                List<UIBlackMarketSlot> slots = shown<UIBlackMarketSlot>(market);
                Assert.Equal(9, slots.Count); // two stocks, then the gold and cash unlocks (indices 3 to 9)
                Assert.Equal("x100", text(slots[1], "m_textItemCount"));

                game.Answer("StoreStockBuyRequest", "{ \"rewardResult\": { \"gold\": 100 } }");
                slots[1].OnSelectedSlot();
                market.OnClickDetailPopupPurchaseButton();
                // Gold goes 12,500 - 1,000 + 100 reward = 11,600.
                GameHarness.StepUntil(() => user.Gold == 11600);
                Assert.Equal((5u, 3u), (game.Sent<StoreStockBuyRequest>().Single().storeId, game.Sent<StoreStockBuyRequest>().Single().productId));
                // The bought stock's count drops from 2 to 1.
                Assert.Equal(1, store.GetStoreInfoData(StoreType.kBlackMarket, StoreManager.StoreIDType.BlackMarket).stockBoxInfo.stockList[1].stock);

                // The unlock answer returns a new stock, which is added to the list, bringing it
                // to three entries.
                game.Answer("StoreSlotUnlockRequest", "{ \"storeStock\": " + stock(3, 10, 1) + " }");
                slots.Last().OnSelectedSlot();
                Assert.Equal("80", text(GameHarness.Popup<UIPurchasePopup>(), "m_textPrice"));
                GameHarness.Popup<UIPurchasePopup>().OkayButtonClicked();
                // blackmarketAddCash counts opened cash slots; it rises from three to four.
                GameHarness.StepUntil(() => user.UserProperty.blackmarketAddCash == 4);

                StoreSlotUnlockRequest sent = game.Sent<StoreSlotUnlockRequest>().Single();
                // The last slot is position 9 and is unlocked with cash.
                Assert.Equal((5u, 9u, true), (sent.storeId, sent.slotPos, sent.isCash));
                Assert.Equal(3, store.GetStoreInfoData(StoreType.kBlackMarket, StoreManager.StoreIDType.BlackMarket).stockBoxInfo.stockList.Count);
                // Cash goes 300 - 80 = 220.
                Assert.Equal(220, (int)user.Cash);
            }
        }

        // The guild shop is the black market on the guild's stores: their stock, then the slots later guild levels open;
        // guild points the player doesn't have buy nothing.
        [Fact]
        public void GuildShopListsTheGuildStoresByLevel()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                // Store 9 has no renew cost, and its stocks are switched to cost type 4.
                game.Answer("StoreDataRequest", "{ \"storeList\": [ " + storeInfo(9, 0, 0, 3600, stock(1, 10, 1), stock(2, 10, 1)).Replace("\"costType\": 3", "\"costType\": 4") + " ] }");
                // Opening the black market screen with argument 2 makes it request the guild store
                // type, as asserted below.
                UIBlackMarket shop = (UIBlackMarket)TMonoSingleton<UIManager>.Instance.Open(UIType.kBlackMarket, 2);
                GameHarness.StepUntil(() => store.GetStoreInfoData(StoreType.kGuild, StoreManager.StoreIDType.Guild_Level1) != null);

                Assert.Equal((int)StoreType.kGuild, game.Sent<StoreDataRequest>().Single().storeType);
                List<UIBlackMarketSlot> slots = shown<UIBlackMarketSlot>(shop);
                // Two stock slots, then four locked slots with no count, labelled by guild level,
                // with Lv.2 at index 2 up to Lv.5 at index 5.
                Assert.Equal(new[] { "x100", "x100", "", "", "", "" }, slots.Select(slot => text(slot, "m_textItemCount")));
                Assert.Equal(GameHarness.Str("static_guild") + " Lv.2", text(slots[2], "m_textItemName"));
                Assert.Equal(GameHarness.Str("static_guild") + " Lv.5", text(slots[5], "m_textItemName"));

                slots[0].OnSelectedSlot();
                shop.OnClickDetailPopupPurchaseButton();
                GameHarness.StepUntil(() => true);
                // Buying the first stock sends nothing, because the player has none of that cost.
                Assert.Empty(game.Sent<StoreStockBuyRequest>());
            }
        }

        // The friend screen's friend point shop, opened from the lobby, with its first stock's detail shown.
        private static UIFriendShop friendShop(GameHarness game, int cost)
        {
            // Store 8 has a renew cost of type 3, value 10, and one stock at the given cost. The
            // helper then opens the friend screen and its shop from the lobby.
            game.Answer("StoreDataRequest", "{ \"storeList\": [ " + storeInfo(8, 3, 10, 3600, stock(1, (uint)cost, 1)) + " ] }");
            ((UIMain)TMonoSingleton<UIManager>.Instance.GetCurrentUI()).OnClickFriendButton();
            UIFriend friend = Assert.IsType<UIFriend>(TMonoSingleton<UIManager>.Instance.GetCurrentUI());
            friend.OnClickFriendShopButton();
            UIFriendShop shop = GameHarness.Child<UIFriendShop>(friend, "m_friendShop");
            // The wait requires both that exactly one StoreDataRequest was sent and that the
            // social store is cached.
            GameHarness.StepUntil(() => game.Sent<StoreDataRequest>().Count == 1 && store.GetStoreInfoData(StoreType.kSocial, StoreManager.StoreIDType.Friend_Random) != null);
            shown<UIBlackMarketSlot>(shop).First().OnSelectedSlot();
            Assert.True(shop.transform.Find("m_detailPopup").gameObject.activeSelf);
            return shop;
        }

        // Friend points short of the item's cost: a toast and no request.
        [Fact]
        public void FriendShopNeedsTheFriendPoints()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                Text toast = GameHarness.Toasts();
                UIFriendShop shop = friendShop(game, 50);
                // The label shows 20 friend points out of 1000, which is short of the cost of 50.
                Assert.Equal("20<color=#F9B402FF>/1000</color>", text(shop, "m_textFriendPoint"));

                shop.OnClickDetailPopupPurchaseButton();
                // A toast replaces the purchase, and no buy request is sent.
                Assert.Equal(GameHarness.Str("message_notenoughfriendpoints"), toast.text);
                Assert.Empty(game.Sent<StoreStockBuyRequest>());
            }
        }

        // A bought item leaves the stock; the last one sold out asks for a new listing.
        [Fact]
        public void FriendShopPurchaseUsesUpTheStock()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                UIFriendShop shop = friendShop(game, 10);
                // Buying the only stock sells it out, so the shop asks for a new listing of store
                // 8; the answer supplies product 2.
                game.Answer("StoreUpdateRequest", "{ \"resultType\": \"StoreDataResult\", \"storeList\": [ " + storeInfo(8, 3, 10, 3600, stock(2, 10, 1)) + " ] }");
                shop.OnClickDetailPopupPurchaseButton();
                GameHarness.StepUntil(() => game.Sent<StoreUpdateRequest>().Count == 1);

                Assert.Equal((8u, 1u), (game.Sent<StoreStockBuyRequest>().Single().storeId, game.Sent<StoreStockBuyRequest>().Single().productId));
                Assert.Equal(8u, game.Sent<StoreUpdateRequest>().Single().storeId);
            }
        }

        // A paid refresh of the friend shop forces a new listing and takes its renew cost in friend points.
        [Fact]
        public void FriendShopPaidRefreshTakesFriendPoints()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIFriendShop shop = friendShop(game, 10);
                game.Answer("StoreUpdateRequest", "{ \"resultType\": \"StoreDataResult\", \"storeList\": [ " + storeInfo(8, 3, 10, 3600, stock(2, 10, 1)) + " ] }");
                shop.OnClickRefreshListButton();
                // The loop waits until friend points leave 20. The assert then expects 20 - 10
                // renew cost = 10.
                GameHarness.StepUntil(() => user.FriendPoint != 20);

                StoreUpdateRequest sent = game.Sent<StoreUpdateRequest>().Single();
                // A paid refresh is forced and is not a VIP refresh.
                Assert.Equal((8u, true, false), (sent.storeId, sent.isForce, sent.isVip));
                Assert.Equal(10, (int)user.FriendPoint);
                Assert.Equal(2u, store.GetStoreInfoData(StoreType.kSocial, StoreManager.StoreIDType.Friend_Random).stockBoxInfo.stockList[0].productId);
            }
        }

        // A VIP 1's free refresh shows its label in place of the price, until it is used; then the priced refresh shows.
        [Fact]
        public void FriendShopFreeRefreshLabelGivesWayToThePrice()
        {
            using (GameHarness game = new GameHarness())
            {
                // VIP grade 1 with benefit type 16 worth 1, read below as kSocialStoreUpdate,
                // grants one free refresh.
                game.Answer("VipDataRequest", "{\"grade\": 1, \"vipInfos\": [{\"benefitType\": 16, \"value\": 1}]}");
                UserManager user = Play.Land(game);
                GameHarness.StepUntil(() => user.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate) == 1);
                UIFriendShop shop = friendShop(game, 10);
                // Collects the names of the visible free refresh and refresh cost labels, so the
                // test can tell which of the two is shown.
                Func<string[]> labels = () => shown<Text>(shop).Select(t => t.name).Where(n => n.StartsWith("m_textFreeRefresh") || n.StartsWith("m_textRefreshCost")).ToArray();
                Assert.Equal(new[] { "m_textFreeRefresh", "m_textFreeRefreshShadow" }, labels());

                game.Answer("StoreUpdateRequest", "{ \"resultType\": \"StoreDataResult\", \"storeList\": [ " + storeInfo(8, 3, 10, 3600, stock(2, 10, 1)) + " ] }");
                shop.OnClickRefreshListButton();
                // Using the free refresh consumes the benefit, dropping it to 0; the request is
                // flagged isVip.
                GameHarness.StepUntil(() => user.VipBag.GetBenefitValue(VipBenefitType.kSocialStoreUpdate) == 0);

                Assert.True(game.Sent<StoreUpdateRequest>().Single().isVip);
                Assert.Equal(new[] { "m_textRefreshCost", "m_textRefreshCostShadow" }, labels());
            }
        }

        // The summon screen reached from the shop, with store 1's free and single draws.
        private static UIShopMonsterCardGacha gacha(GameHarness game, long freeAt)
        {
            // Store 1 offers button 1, a free draw available from freeAt, and button 2, a draw
            // with cost type 2 at 100.
            game.Answer("StoreSummonDataRequest", "{ \"storeSummonList\": [ { \"storeId\": 1, \"priority\": 1, \"endTimestamp\": " + now(86400) + ", \"stockList\": [ "
                + "{ \"button\": 1, \"freeable\": true, \"freeAvaialableTimestamp\": " + freeAt + " }, { \"button\": 2, \"costType\": 2, \"costValue\": 100 } ] } ] }");
            GameHarness.Child<UINormalShop>(openShop(), "m_normalShopView").OnClickMainViewNormalShopButton();
            GameHarness.StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UIShopMonsterCardGacha);
            return (UIShopMonsterCardGacha)TMonoSingleton<UIManager>.Instance.GetCurrentUI();
        }

        private static void press(UIShopMonsterCardGacha screen, UIGachaButton.ButtonType type)
        {
            // Single throws unless exactly one visible button of that type exists.
            shown<UIGachaButton>(screen).Single(b => b.GetButtonType() == type).OnClickButton();
        }

        // The free draw before its time only says so.
        [Fact]
        public void FreeDrawWaitsForItsTime()
        {
            using (GameHarness game = new GameHarness())
            {
                Play.Land(game);
                Text toast = GameHarness.Toasts();
                UIShopMonsterCardGacha screen = gacha(game, now(3600));
                press(screen, UIGachaButton.ButtonType.free);

                // A free draw before its time only shows a toast, and no buy request is sent.
                Assert.Equal(GameHarness.Str("message_freegachafaileddescription_1"), toast.text);
                Assert.Empty(game.Sent<StoreSummonStockBuyRequest>());
            }
        }

        // A confirmed paid draw takes its cost, credits the cards and shows them.
        [Fact]
        public void PaidDrawTakesTheCostAndShowsTheCards()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                UIShopMonsterCardGacha screen = gacha(game, now(-10));
                game.Answer("StoreSummonStockBuyRequest", "{ \"rewardResult\": { \"monsterCardList\": [ " + Play.Card(201, 1001, 2) + ", " + Play.Card(202, 1002) + " ] } }");
                press(screen, UIGachaButton.ButtonType.one);
                GameHarness.Popup<UIPurchasePopup>().OkayButtonClicked();
                GameHarness.StepUntil(() => TMonoSingleton<UIManager>.Instance.GetCurrentUI() is UIShopMonsterCardGachaResult);

                StoreSummonStockBuyRequest sent = game.Sent<StoreSummonStockBuyRequest>().Single();
                // The single paid draw sends store 1, button 2 and isFree false.
                Assert.Equal((1u, 2u, false), (sent.storeSummonId, sent.button, sent.isFree));
                // Cash goes 300 - 100 = 200.
                Assert.Equal(200, (int)user.Cash);
                Assert.NotNull(user.UserMonsterCardBag.FindMonsterCard(202));
                UIShopMonsterCardGachaResult shown = (UIShopMonsterCardGachaResult)TMonoSingleton<UIManager>.Instance.GetCurrentUI();
                // The result screen's active slots list the cards in reward order, 201 then 202.
                Assert.Equal(new ulong[] { 201, 202 }, GameHarness.All<UIMonsterCardSlot>(shown.transform).Where(s => s.gameObject.activeSelf).Select(s => s.GetCurrentMonsterCard().UniqueId));
            }
        }

        // A free draw takes the server's next free time and puts a high-grade (4+) prize first.
        [Fact]
        public void FreeDrawTakesTheCooldownAndPutsTheHighGradeFirst()
        {
            using (GameHarness game = new GameHarness())
            {
                UserManager user = Play.Land(game);
                gacha(game, now(-10));
                long next = now(3600);
                // coolTime sets the next free time. Equipment 8 is expected first, so per the
                // test's premise it is the grade 4+ prize.
                game.Answer("StoreSummonStockBuyRequest", "{ \"coolTime\": " + next + ", \"rewardResult\": { \"equipmentList\": [ { \"equipId\": 7, \"dataId\": 1 }, { \"equipId\": 8, \"dataId\": 2 } ] } }");
                StoreSummonStockBuyResult bought = null;
                // This calls RequestSummon directly for store 1, button 1 as a free draw, without
                // going through the screen.
                store.RequestSummon(1, 1, true, (error, result) => bought = result);
                GameHarness.StepUntil(() => bought != null);

                Assert.Equal(new[] { 8, 7 }, bought.rewardResult.equipmentList.Select(e => e.equipId));
                // The free button's available time is replaced by the server's coolTime.
                Assert.Equal(next, store.SummonStoreList[0].stockList.Single(s => s.button == 1).freeAvaialableTimestamp);
                // A free draw leaves cash at 300.
                Assert.Equal(300, (int)user.Cash);
                Assert.NotNull(user.ItemBag.FindEquipment(8));
            }
        }

        // A paid draw without the cash alerts instead.
        [Fact]
        public void PaidDrawWithoutCashAlerts()
        {
            using (GameHarness game = new GameHarness())
            {
                // 99 cash is one short of the draw's cost of 100.
                Play.Land(game, cash: 99);
                UIShopMonsterCardGacha screen = gacha(game, now(-10));
                press(screen, UIGachaButton.ButtonType.one);

                Assert.Equal(GameHarness.Str("message_notenoughcash"), GameHarness.AlertText());
                Assert.Empty(game.Sent<StoreSummonStockBuyRequest>());
            }
        }
    }
}
