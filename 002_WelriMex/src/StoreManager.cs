/*
 * Keeps the client's copy of the in-game shops and sends the shop, summon, package and in-app
 * purchase requests to the server through NetworkManager. Full store answers are cached per
 * StoreType, and refresh answers are merged into that cache entry by entry, with each merged entry
 * raising StoreDataUpdated. After the server answers, purchases and slot unlocks deduct their cost
 * on the client from table data, and market buys also lower the cached stock. In-app purchases go
 * server ready, then platform store, then server validation, and the validation request stays
 * cached in PlayerPrefs until the server accepts it. Initialize must run before any store call
 * because it creates the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Facebook.Unity;
using PelbeLor.Library;
using WelriMex.Logic;
using WelriMex.Data;
using WelriMex.Network;

public class StoreManager : TMonoSingleton<StoreManager>
{
    /// <summary>
    /// Store ids as the server sends them. Count is not a store: it is the bound used by the
    /// refresh checks, so any listed store whose id is 104 or higher is never refreshed
    /// automatically.
    /// </summary>
    public enum StoreIDType
    {
        Currency_Gold = 1,
        Currency_Cash = 2,
        Currency_Stamina = 3,
        BlackMarket = 5,
        Friend_Random = 8,
        Guild_Level1 = 9,
        Guild_Level5 = 10,
        Guild_Level9 = 11,
        Event_Special = 101,
        Event_StartPackage = 102,
        Event_Lucky = 103,
        Count = 104,
    }
    /// <summary>
    /// Holds the last full answer for each StoreType, replaced by SetStoreData and patched in place
    /// by UpdateStoreData. It is created in Initialize, and every lookup here assumes that has
    /// already happened.
    /// </summary>
    private Dictionary<StoreType, StoreDataResult> m_currentStoreDataDict;
    /// <summary>
    /// Set by SetStoreData after any store answer is stored. It is never reset here, so it only
    /// tells whether at least one store has loaded.
    /// </summary>
    public bool StoreDataInitialized = false;
    /// <summary>
    /// Static, so listeners subscribe without holding the instance. It is raised once for each
    /// store entry replaced by a refresh and once for each stock slot added.
    /// </summary>
    public static event Action<StoreIDType> StoreDataUpdated;

    public override void Initialize()
    {
        // Init Store Data
        InitializeStoreDataDict();
    }
    #region Initialize
    public void InitializeStoreDataDict()
    {
        // Starts empty on each call, so calling it again drops every cached store.
        m_currentStoreDataDict = new Dictionary<StoreType, StoreDataResult>();
    }
    public override void Destroy()
    {
    }
    #endregion
    /// <summary>
    /// Returns the entry whose id matches IdType after both are compared as ints. It returns null
    /// when the type was never loaded, when its list is null, or when no entry matches.
    /// AddStoreStockInfo and purchaseMarketItem dereference the result directly, so they need an
    /// existing entry.
    /// </summary>
    public StoreInfo GetStoreInfoData(StoreType type, StoreIDType IdType)
    {
        // A store answer that lists nothing holds no list.
        if (m_currentStoreDataDict.ContainsKey(type) && null != m_currentStoreDataDict[type].storeList)
        {
            return m_currentStoreDataDict[type].storeList.Find(storeInfo => (int)storeInfo.storeId == (int)IdType);
        }
        return null;
    }

    /// <summary>
    /// Stores the whole answer for a type, replacing any earlier one rather than merging it, and
    /// raises no event.
    /// </summary>
    public void SetStoreData(StoreType storeType, StoreDataResult data)
    {
        if (m_currentStoreDataDict.ContainsKey(storeType))
        {
            m_currentStoreDataDict[storeType] = data;
        }
        else
        {
            m_currentStoreDataDict.Add(storeType, data);
        }

        StoreDataInitialized = true;
    }
    /// <summary>
    /// Looks for timed stores whose expiry has passed and asks the server to renew each of them.
    /// When nothing has expired, taskDone runs once here at the end. Otherwise it is left to the
    /// callbacks of the renew requests, which can run once per expired store.
    /// </summary>
    public void CheckShouldRefreshStoreData(Action taskDone)
    {
        bool allTaskDone = true;
        foreach (var storeData in m_currentStoreDataDict)
        {
            for (int i = 0; i < storeData.Value.storeList.Count; ++i)
            {
                int storeId = (int)storeData.Value.storeList[i].storeId;
                // Ids at or above Count are skipped, so event stores, which are all below 104, are
                // still checked.
                if (storeId >= (int)StoreIDType.Count)
                {
                    continue;
                }
                // An entry with both renewCostId and renewCostValue at zero is treated as a store
                // that does not renew on a timer, so it is skipped.
                if (storeData.Value.storeList[i].renewCostId == 0 && storeData.Value.storeList[i].renewCostValue == 0)
                {
                    continue;
                }
                // expireTimestamp is turned into a DateTime and compared with UTC now. For
                // example, an expiry ten seconds ago gives TotalSeconds of -10, which counts as
                // expired.
                TimeSpan remainingTime = TimeUtility.GetTimeFromTimestamp(storeData.Value.storeList[i].expireTimestamp) - System.DateTime.UtcNow;
                if (remainingTime.TotalSeconds <= 0)
                {
                    allTaskDone = false;
                    UIIndicator.Display(true);
                    RequestUpdateShop(false, false, storeData.Key, (StoreIDType)storeId,
                    (string error) =>
                    {
                        UIIndicator.Display(false);
                        if(UIIndicator.IsEnable() == true)
                        {
                            if (taskDone != null)
                            {
                                taskDone();
                            }
                        }
                        
                    }
                    );
                }
            }
        }
        if (allTaskDone == true)
        {
            if (taskDone != null)
            {
                taskDone();
            }
        }
    }
    /// <summary>
    /// Merges a refresh answer into the cached list for storeType. Each returned entry replaces the
    /// cached entry with the same storeId, while ids not already cached are ignored. storeType must
    /// already have been stored by SetStoreData, since the dictionary indexer throws for a missing
    /// key.
    /// </summary>
    public void UpdateStoreData(StoreType storeType, StoreDataResult data)
    {
        // An answer that lists nothing holds no list.
        for (int i = 0; null != data.storeList && i < data.storeList.Count; ++i)
        {
            for (int j = 0; j < m_currentStoreDataDict[storeType].storeList.Count; ++j)
            {
                if (data.storeList[i].storeId == m_currentStoreDataDict[storeType].storeList[j].storeId)
                {
                    m_currentStoreDataDict[storeType].storeList[j] = data.storeList[i];
                    if (StoreDataUpdated != null)
                    {
                        StoreDataUpdated((StoreIDType)(int)m_currentStoreDataDict[storeType].storeList[j].storeId);
                    }
                    // Store ids are taken as unique within a list, so the search stops at the
                    // first match.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Appends a newly unlocked stock slot to the cached store and raises StoreDataUpdated for that
    /// id. The store must be present in the cache, otherwise GetStoreInfoData returns null.
    /// </summary>
    public void AddStoreStockInfo(StoreType type, StoreIDType id, StoreStockInfo storeStockInfo)
    {
        GetStoreInfoData(type, id).stockBoxInfo.stockList.Add(storeStockInfo);
        if(StoreDataUpdated != null)
        {
            StoreDataUpdated(id);
        }
	
	}

    /// <summary>
    /// Polling loop: every 0.5 seconds it walks the cached stores, and when a timed store has
    /// expired it renews it, waiting frame by frame until the request calls back. It uses the same
    /// skip rules as CheckShouldRefreshStoreData.
    /// </summary>
    private IEnumerator checkRefreshStoreRoutine()
    {
        WaitForSeconds checkingDelay = new WaitForSeconds(0.5f);
        while(true)
        {
            // Iterates a copy of the dictionary, so SetStoreData can replace entries while this
            // coroutine is suspended at a yield without breaking the enumeration.
            foreach (var storeData in new List<KeyValuePair<StoreType, StoreDataResult>>(m_currentStoreDataDict))
            {
                for (int i = 0; i < storeData.Value.storeList.Count; ++i)
                {
                    int storeId = (int)storeData.Value.storeList[i].storeId;
                    if (storeId >= (int)StoreIDType.Count)
                    {
                        continue;
                    }
                    if (storeData.Value.storeList[i].renewCostId == 0 && storeData.Value.storeList[i].renewCostValue == 0)
                    {
                        continue;
                    }
                    TimeSpan remainingTime = TimeUtility.GetTimeFromTimestamp(storeData.Value.storeList[i].expireTimestamp) - System.DateTime.UtcNow;
                    if (remainingTime.TotalSeconds <= 0)
                    {
                        bool taskDone = false;
                        RequestUpdateShop(false, false, storeData.Key, (StoreIDType)storeId,
                        (string error) =>
                        {
                            taskDone = true;
                        }
                        );
                        while(taskDone == false)
                        {
                            yield return null;
                        }
                        // After a renew it leaves that store's list, because UpdateStoreData may
                        // have replaced its entries. The next pass rechecks the list from the
                        // start.
                        break;
                    }
                    else
                    {
                        // Yields one frame for each entry that has not expired, which spreads the
                        // check over frames instead of doing it all at once.
                        yield return null;
                    }
                }
            }
            yield return checkingDelay;
       }
    }
    /// <summary>
    /// Fetches one store in full and stores it with SetStoreData. taskDone gets an empty string on
    /// success or the error text on failure. The busy indicator is shown before sending and hidden
    /// in both callbacks.
    /// </summary>
    public void RequestShopData(StoreType storeType, Action<string> taskDone)
    {
        UIIndicator.Display(true);
        StoreDataRequest storeDataRequest = new StoreDataRequest();
        storeDataRequest.storeType = (int)storeType;
        NetworkManager.Instance.RequestMessage<StoreDataRequest, StoreDataResult>(storeDataRequest,
            (result) =>
            {
                SetStoreData(storeType, result);
                taskDone(string.Empty);
                UIIndicator.Display(false);
            },
            (error) =>
            {
                taskDone(error.ToString());
                UIIndicator.Display(false);
            }
        );
    }
    /// <summary>
    /// Asks the server to renew one store and merges the answer with UpdateStoreData. isForce and
    /// isVip are passed to the server unchanged, and all automatic renewals here send false for
    /// both.
    /// </summary>
    public void RequestUpdateShop(bool isForce, bool isVip, StoreType type, StoreIDType id, Action<string> taskDone)
    {
        UIIndicator.Display(true);
        StoreUpdateRequest storeUpdateRequest = new StoreUpdateRequest();
        storeUpdateRequest.storeId = (uint)id;
        storeUpdateRequest.isForce = isForce;
        storeUpdateRequest.isVip = isVip;
        NetworkManager.Instance.RequestMessage<StoreUpdateRequest, StoreDataResult>(storeUpdateRequest,
            (result) =>
            {
                UpdateStoreData(type, result);
                taskDone(string.Empty);
                UIIndicator.Display(false);
            },
            (error) =>
            {
                taskDone(error.ToString());
                UIIndicator.Display(false);
            }
        );
    }

    /// <summary>
    /// Buys one product and then applies its effects locally. The cost is deducted from table data,
    /// market-type stores lose one stock, and the reward is added. taskDone receives the result, or
    /// null together with the error text.
    /// </summary>
    public void RequestPurchaseShopItem(uint productId, StoreIDType type, Action<string, StoreStockBuyResult> taskDone, bool useCoupon = false)
    {
        UIIndicator.Display(true);
        StoreStockBuyRequest storeStockBuyRequest = new StoreStockBuyRequest();
        storeStockBuyRequest.storeId = (uint)type;
        storeStockBuyRequest.productId = productId;
        storeStockBuyRequest.isCoupon = useCoupon;

        // The product is looked up before the request is sent, so an id that is not in
        // ProductDataDict throws here and no request goes out.
        ProductData productData = LogicDataManager.Instance.ProductDataStorage.ProductDataDict[(int)productId];
        NetworkManager.Instance.RequestMessage<StoreStockBuyRequest, StoreStockBuyResult>(storeStockBuyRequest,
            (result) =>
            {
                // Remove Resource
                if (useCoupon == true)
                {
                    UserManager.Instance.ItemBag.RemoveItem((uint)productData.coupon_ID, productData.coupon_cost);
                }
                else
                {
                    // cost_value is negated, so AddResource takes away that amount of the currency
                    // named by cost_ID.
                    UserManager.Instance.AddResource(-productData.cost_value, (CurrencyType)productData.cost_ID);
                }
                // 흑시장, 소셜, 길드 구매시 클라쪽에서구매시 로컬DB에서 구매 한 아이템의 재고를 줄인다..
                if(type == StoreIDType.BlackMarket || type == StoreIDType.Friend_Random
                    || type == StoreIDType.Guild_Level1|| type == StoreIDType.Guild_Level5
                    || type == StoreIDType.Guild_Level9 )
                {
                    // getStoreType turns the id into the StoreType key under which the store is
                    // cached.
                    purchaseMarketItem(getStoreType(type), type, productId);
                }
                // Gold bought in the currency shop takes the VIP gold bonus.
                UserManager.Instance.AddReward(type == StoreIDType.Currency_Gold && null != result.rewardResult ? UserManager.Instance.VipBag.AttachGoldBuyBonus(result.rewardResult) : result.rewardResult, false);
                taskDone(string.Empty, result);
                UIIndicator.Display(false);
            },
            (error) =>
            {
                taskDone(error.ToString(), null);
                UIIndicator.Display(false);
            }
        );
    }
    /// <summary>
    /// Maps a store id to its cache key. Ids that are not listed, such as the event ids, fall back
    /// to kCurrency.
    /// </summary>
    private StoreType getStoreType(StoreIDType idType)
    {
        StoreType returnType = StoreType.kCurrency;
        switch(idType)
        {
            case StoreIDType.Currency_Gold:
            case StoreIDType.Currency_Cash:
            case StoreIDType.Currency_Stamina:
                {
                    returnType = StoreType.kCurrency;
                }
                break;
            case StoreIDType.BlackMarket:
                {
                    returnType = StoreType.kBlackMarket;
                }
                break;
            case StoreIDType.Friend_Random:
                {
                    returnType = StoreType.kSocial;
                }
                break;
            case StoreIDType.Guild_Level1:
            case StoreIDType.Guild_Level5:
            case StoreIDType.Guild_Level9:
                {
                    returnType = StoreType.kGuild;
                }
                break;
        }
        return returnType;
    }

    /// <summary>
    /// Lowers the cached stock of the bought product by one, then asks for a store renewal once no
    /// product has stock left. For example, stocks of 1, 0 and 0 with the first product bought
    /// become 0, 0 and 0, so a renewal is sent. The product must be in the list, because FindIndex
    /// returns -1 when it is not.
    /// </summary>
    private void purchaseMarketItem(StoreType storeType, StoreIDType storyIDType, uint purchaseProductId)
    {
        List<StoreStockInfo> stockList = GetStoreInfoData(storeType, storyIDType).stockBoxInfo.stockList;
        int index = stockList.FindIndex(info => info.productId == purchaseProductId);
        stockList[index].stock--;

        bool isAllSoldOut = true;
        for (int i = 0; i < stockList.Count; i++)
        {
            if(stockList[i].stock > 0) 
            {
                isAllSoldOut = false;
                break;
            }
        }

        if (isAllSoldOut)
        {
            // The callback is empty, so errors from this renewal are dropped. A successful answer
            // still reaches the cache through UpdateStoreData.
            RequestUpdateShop(false, false, storeType, storyIDType, error =>
                {

                });
        }
    }

    /// <summary>
    /// Unlocks a stock slot at pos, paid in cash or gold. On success it adds the returned stock to
    /// the cached store, deducts the price, and counts the unlock so the next one reads the next
    /// price.
    /// </summary>
    public void RequestUnlockStoreSlot(StoreType type, StoreIDType id, int pos, bool isCash, Action<string> taskDone)
    {
        UIIndicator.Display(true);
        StoreSlotUnlockRequest storeSlotUnlockRequest = new StoreSlotUnlockRequest();
        storeSlotUnlockRequest.storeId = (uint)id;
        storeSlotUnlockRequest.slotPos = (uint)pos;
        storeSlotUnlockRequest.isCash = isCash;
        NetworkManager.Instance.RequestMessage<StoreSlotUnlockRequest, StoreSlotUnlockResult>(storeSlotUnlockRequest,
            (storeSlotUnlockResult) =>
            {
                AddStoreStockInfo(type, id, storeSlotUnlockResult.storeStock);
                if (isCash == true)
                {
                    int openCount = UserManager.Instance.UserProperty.blackmarketAddCash;
                    // Row 2 of blackmarketAddPrice holds cash prices and row 1 holds gold prices,
                    // each indexed by the unlock count plus one. For example, with two cash
                    // unlocks already done, entry [2][3] is charged and the count becomes 3.
                    int needCash = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[2][openCount + 1];
                    UserManager.Instance.Cash -= needCash;
                    ++UserManager.Instance.UserProperty.blackmarketAddCash;
                }
                else
                {
                    int openCount = UserManager.Instance.UserProperty.blackmarketAddGold;
                    int needGold = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[1][openCount + 1];
                    UserManager.Instance.Gold -= needGold;
                    ++UserManager.Instance.UserProperty.blackmarketAddGold;
                }
                taskDone(string.Empty);
                UIIndicator.Display(false);
            },
            (error) =>
            {
                taskDone(error.ToString());
                UIIndicator.Display(false);
            }
        );
    }
    /// <summary>
    /// Unlike the direct lookup in RequestPurchaseShopItem, this returns null for an unknown id
    /// instead of throwing.
    /// </summary>
    public ProductData GetProductData(int productId)
    {
        if (LogicDataManager.Instance.ProductDataStorage.ProductDataDict.ContainsKey(productId))
        {
            return LogicDataManager.Instance.ProductDataStorage.ProductDataDict[productId];
        }
        return null;
    }

    // #Summon
    public List<StoreSummonInfo> SummonStoreList
    {
        get;
        private set;
    }
    /// <summary>
    /// 표시해야하는지
    /// 현재 소환이 호출해야하는지 
    /// </summary>
    /// <returns></returns>
    public bool IsMainNew()
    {
        // Returns true as soon as any freeable stock in a summon store with an id of 4 or lower
        // has reached its free time. Returns false otherwise, including when the list is empty.
        foreach (StoreSummonInfo info in SummonStoreList)
        {
            if(info.storeId <= 4 ) // 소환은 1~4 까지.
            {
                foreach (StoreSummonStockInfo stockInfo in info.stockList)
                {
                    if(stockInfo.freeable)
                    {
                        DateTime freeDateTime = TimeUtility.GetTimeFromTimestamp(stockInfo.freeAvaialableTimestamp);
                        if(DateTime.UtcNow >= freeDateTime)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    public void RequestSummonStoreData(Action<string> taskDone)
    {
        StoreSummonDataRequest storeSummonDataRequest = new StoreSummonDataRequest();
        NetworkManager.Instance.RequestMessage<StoreSummonDataRequest, StoreSummonDataResult>(storeSummonDataRequest,
            (storeSummonDataResult) =>
            {
                // A missing list is replaced with an empty one, so the Sort call below and later
                // readers never see null.
                storeSummonDataResult.storeSummonList = storeSummonDataResult.storeSummonList ?? new List<StoreSummonInfo>();
                // Sorting by ascending priority puts the lowest priority value first. For example,
                // priorities 3, 1 and 2 come out as 1, 2, 3.
                storeSummonDataResult.storeSummonList.Sort(delegate(StoreSummonInfo store1, StoreSummonInfo store2)
                {
                    return store1.priority.CompareTo(store2.priority);
                });
                SummonStoreList = storeSummonDataResult.storeSummonList;
                taskDone(string.Empty);
            },
            (error) =>
            {
                taskDone(error.ToString());
            }
        );
    }

    

    /// <summary>
    /// Summons from one button of a summon store. After the server answers it adds the reward, then
    /// either starts the free cooldown or deducts the paid cost, and then reorders the results. The
    /// store and button must exist in SummonStoreList.
    /// </summary>
    public void RequestSummon(uint storeSummonId, uint button, bool isFree, Action<string, StoreSummonStockBuyResult> taskDone)
    {
        UIIndicator.Display(true);
        StoreSummonStockBuyRequest storeSummonStockBuyRequest = new StoreSummonStockBuyRequest();
        storeSummonStockBuyRequest.storeSummonId = storeSummonId;
        storeSummonStockBuyRequest.button = button;
        storeSummonStockBuyRequest.isFree = isFree;
        NetworkManager.Instance.RequestMessage<StoreSummonStockBuyRequest, StoreSummonStockBuyResult>(storeSummonStockBuyRequest,
            (storeSummonStockBuyResult) =>
            {
                UserManager.Instance.AddReward(storeSummonStockBuyResult.rewardResult, false);
                StoreSummonInfo summonInfo = SummonStoreList.Find(info => info.storeId == storeSummonId);
                StoreSummonStockInfo stockInfo = summonInfo.stockList.Find(stock => stock.button == button);
                if (isFree == true)
                {
                    // coolTime from the server becomes the next free timestamp, which IsMainNew
                    // compares with UTC now.
                    stockInfo.freeAvaialableTimestamp = storeSummonStockBuyResult.coolTime;
                }
                else
                {
                    // costValue is negated and applied to the currency given by costType.
                    UserManager.Instance.AddResource(-(int)stockInfo.costValue, (CurrencyType)(int)stockInfo.costType);
                }
                
                // 정렬 - 소환에만 사용하는 함수이나 GachaResultManager에서 Trigger 연출을 하려면 앞으로 떙겨서 와야한다. (소환 자체는 의미하는 바가 없다.)
                // 어떤 연출을 하느냐에 따라 위치가 변경 될 가능성이 있어 보임
                sortSummonResultList<EquipmentInfo>(storeSummonStockBuyResult.rewardResult.equipmentList, 4, info => LogicDataManager.Instance.EquipmentDataStorage.EquipmentDataDict[(int)info.dataId].grade);
                // Grade 4 is the threshold for moving an item to the front. Monster cards use
                // their own grade, while equipment takes its grade from EquipmentDataDict by
                // dataId.
                sortSummonResultList<MonsterCardInfo>(storeSummonStockBuyResult.rewardResult.monsterCardList, 4, info => (int)info.grade);
                taskDone(string.Empty, storeSummonStockBuyResult);
                UIIndicator.Display(false);
            },
            (error) =>
            {
                taskDone(error.ToString(), null);
                UIIndicator.Display(false);
            }
        );
    }

    /// <summary>
    /// Moves the first item whose grade is at least highGrade to index 0 and leaves the other items
    /// in their order. For example, grades 2, 5, 4 with a threshold of 4 become 5, 2, 4. Lists with
    /// fewer than two items are left as they are.
    /// </summary>
    void sortSummonResultList<T>(List<T> list, int highGrade, System.Func<T, int> getGrade)where T : class
    {
        if(list != null && list.Count > 1)
        {
            T t = list.Find(item => getGrade(item) >= highGrade);
            if (t != null)
            {
                list.Remove(t);
                list.Insert(0, t);
            }
        }
    }
    // #Summon End


    // #Package
    public List<StorePackageInfo> PackageStoreList
    {
        get;
        private set;
    }
    
    public void RequestPackageStoreData(Action<string> taskDone)
    {
        StorePackageDataRequest storePackageDataRequest = new StorePackageDataRequest();
        NetworkManager.Instance.RequestMessage<StorePackageDataRequest, StorePackageDataResult>(storePackageDataRequest,
            (storePackageDataResult) =>
            {
                // An answer that offers nothing holds no list.
                storePackageDataResult.storePackageList = storePackageDataResult.storePackageList ?? new List<StorePackageInfo>();
                // Same ordering as the summon list: the lowest priority value comes first.
                storePackageDataResult.storePackageList.Sort(delegate(StorePackageInfo store1, StorePackageInfo store2) {
                    return store1.priority.CompareTo(store2.priority);
                });
                PackageStoreList = storePackageDataResult.storePackageList;
                taskDone(string.Empty);
            },
            (error) =>
            {
                taskDone(error.ToString());
            }
        );
    }
   
    /// <summary>
    /// Finds the cached package with the same packageId and adds one to its buyCount. Reassigning
    /// the parameter leaves the caller's object untouched unless it is that same cached instance.
    /// The package must be in PackageStoreList.
    /// </summary>
    public void AddBuyCount(StorePackageInfo storePackageInfo, int adjustCount)
    {
        // 로컬 DB 에서 카운트를 수정하면 연관된 클라 객체들에서도 변경이 되야 하는데 객체 들이 전부 갱신이 되는것을 보장 할 수 없으므로
        // 로컬 데이터는 목록은 패키지 추가/제거나 상태변화, 목록에서 변화되는 값만 갖는 데이터들만 변경시켜야 한다.
        storePackageInfo = PackageStoreList.Find(info => info.packageId == storePackageInfo.packageId);
        ++storePackageInfo.buyCount;
    }
    /// <summary>
    /// Decides from buyType and the cached counters whether the package can be bought now. A buy
    /// type not listed below leaves the answer false.
    /// </summary>
    public bool CanPurchasePackage(StorePackageInfo storePackageInfo)
    {
        bool isPossibleToBuy = false;
        StorePackageBuyType storePackageBuyType = (StorePackageBuyType)(int)storePackageInfo.buyType;
        switch (storePackageBuyType)
        {
            case StorePackageBuyType.kOnceAtTime:
                {
                    // One purchase at a time: for example, a buyCount of 0 allows a purchase and 1
                    // blocks it.
                    isPossibleToBuy = storePackageInfo.buyCount == 0 ? true : false;
                }
                break;
            case StorePackageBuyType.kCountLimitAccount:
            case StorePackageBuyType.kCountLimitMonthly:
                {
                    // buyValue is the limit. For example, a buyValue of 3 allows counts 0 to 2 and
                    // blocks at 3.
                    isPossibleToBuy = storePackageInfo.buyCount < storePackageInfo.buyValue ? true : false;
                }
                break;
            case StorePackageBuyType.kCountLimitTime:
                {
                    // Both bounds are strict, so the exact start or end moment counts as outside
                    // the sale window.
                    isPossibleToBuy = DateTime.UtcNow < TimeUtility.GetTimeFromTimestamp(storePackageInfo.endTimestamp)
                        && DateTime.UtcNow > TimeUtility.GetTimeFromTimestamp(storePackageInfo.startTimestamp);
                }
                break;
            case StorePackageBuyType.kInfinite:
                {
                    isPossibleToBuy = true;
                }
                break;
        }
        return isPossibleToBuy;
    }
    // # Package End


    // # PurchasePackage
    void attachEventDelegate(bool attach)
    {
        // Adds or removes the two store handlers together. Attaching twice without detaching would
        // make each IAPManager event call them twice.
        if(attach)
        {
            IAPManager.ProcessPurchaseEvent += ProcessPurchaseEvent;
            IAPManager.PurchaseFailedEvent += PurchaseFailedEvent;
        }
        else
        {
            IAPManager.ProcessPurchaseEvent -= ProcessPurchaseEvent;
            IAPManager.PurchaseFailedEvent -= PurchaseFailedEvent;
        }
    }
    void ProcessPurchaseEvent(PurchaseEventArgs purchaseEventArgs)
    {
        UIIndicator.Display(false);
        // Shows the purchased product id and its receipt in an alert.
        UIManager.Instance.PopupController.DisplayAlertPopup(purchaseEventArgs.purchasedProduct.definition.id.ToString() + "\n" + purchaseEventArgs.purchasedProduct.receipt);
    }
    void PurchaseFailedEvent(string productID, PurchaseFailureReason purchaseFailureReason)
    {
        UIIndicator.Display(false);
        UIManager.Instance.PopupController.DisplayAlertPopup(purchaseFailureReason.ToString());
    }

    public PurchaseValidationRequest GetValidationRequestMessage(ulong uid)
    {
        // One validation request is cached per user, under "PVR" followed by the uid. It is stored
        // as protobuf bytes in base64url text, and null is returned when nothing is cached.
        if(PlayerPrefs.HasKey("PVR" + uid))
        {
            string valRequestString = PlayerPrefs.GetString("PVR" + uid);
            byte[] buffer = valRequestString.FromBase64UrlString();
            PurchaseValidationRequest validationRequest = DCProtobuffUtil<PurchaseValidationRequest>.Deserialize(buffer);
            return validationRequest;
        }
        return null;
    }

    public void SaveValidationRequestMessage(ulong uid, PurchaseValidationRequest requestMessage)
    {
        byte[] buffer = DCProtobuffUtil<PurchaseValidationRequest>.Serialize(requestMessage);
        string messageString = buffer.ToBase64UrlString();
        // Overwrites any request already cached for this uid.
        PlayerPrefs.SetString("PVR" + uid, messageString);
    }

    public void ClearValidationRequestMessage(ulong uid)
    {
        PlayerPrefs.DeleteKey("PVR" + uid);
    }

    /// <summary>
    /// Runs an in-app purchase. It asks the server for a developer payload, buys the platform
    /// product with that payload, then sends the receipt for validation. taskDone gets an empty
    /// string only after validation succeeds, and the error text from any failed step.
    /// </summary>
    public void PurchaseReadyRequest(int iapDataId, PurchasePlatformType platformType, Action<string> taskDone)
    {
        checkAndPurchaseRequest(() => 
                        {
                    UIIndicator.Display(true);
                            // The IAP row is read before the ready request is sent, so an unknown
                            // iapDataId throws here.
                            IAPData iapData = LogicDataManager.Instance.IAPDataStorage.IAPDataDict[iapDataId];
                    PurchaseReadyRequest purchaseReadyRequest = new PurchaseReadyRequest();
                    purchaseReadyRequest.iapId = (uint)iapDataId;
                    purchaseReadyRequest.iapPlatformType = (uint)platformType;
                    NetworkManager.Instance.RequestMessage<PurchaseReadyRequest, PurchaseReadyResult>(purchaseReadyRequest,
                        (readyResult) =>
                        {
                            // Any platform other than kGoogle uses the apple product id.
                            string productId = platformType == PurchasePlatformType.kGoogle ? iapData.google : iapData.apple;
                            IAPPurchaseData purchaseData = new IAPPurchaseData();
                            purchaseData.type = platformType;
                            purchaseData.productId = productId;
                            purchaseData.developerPayload = readyResult.developerPayload;
                            IAPManager.Instance.Purchase(productId, readyResult.developerPayload, 
                                (bool success, PurchaseEventArgs purchaseResult, string error) =>
                                {
                                    if(success == true)
                                    {
                                        PurchaseValidationRequest validationRequest = new PurchaseValidationRequest();
                                        validationRequest.developerPayload = readyResult.developerPayload;
                                        validationRequest.receipt = purchaseResult.purchasedProduct.receipt;
                                        validationRequest.iapPlatformType = (uint) platformType;
                                        // 결제 완료후 확실히 지급받기전에 끊어지면 다시 보낼 필요가 있으니 ValidationRequest를 Caching한다.
                                        SaveValidationRequestMessage(UserManager.Instance.UserProperty.uid, validationRequest);
                                        RequestPurchaseValidation(validationRequest,
                                            (string validationError) => {
                                                if (string.IsNullOrEmpty(validationError))
                                                {
                                                    taskDone(string.Empty);
                                                    UIIndicator.Display(false);
                                                }
                                                else
                                                {
                                                    taskDone(validationError.ToString());
                                                    UIIndicator.Display(false);
                                                }
                                            }
                                        );

                                        // Analytics - Purchase
                                        Dictionary<string, object> eventValue = new Dictionary<string, object>();
                                        eventValue["productId"] = productId;
                                        eventValue["platform"] = platformType.ToString();
                                        // 'WON' 결제 건은 'KRW'로 넘긴다
                                        float price = float.Parse(iapData.price_kr.Replace(" 원", string.Empty));
                                        string currency = "KRW";
                                        FB.LogPurchase(price, currency, eventValue);
                                    }
                                    else
                                    {
                                        taskDone(error);
                                        UIIndicator.Display(false);
                                    }
                                }
                            );
                        },
                        (readyError) =>
                        {
                            taskDone(readyError.ToString());
                            UIIndicator.Display(false);
                        }
                    );
                }
        );
    }
    /// <summary>
    /// Runs task right away when IAPManager is initialized. Otherwise the task is handed to
    /// Reinitialize instead of being run here.
    /// </summary>
    void checkAndPurchaseRequest(Action task)
    {
        if(IAPManager.Instance.IsInitialized() == false)
        {
            IAPManager.Instance.Reinitialize(task);
        }
        else
        {
            if(task != null)
            {
                task();
            }
        }
    }

    /// <summary>
    /// Sends a cached or new validation request. Only a successful answer clears the PlayerPrefs
    /// copy, so a failure keeps it for another attempt.
    /// </summary>
    public void RequestPurchaseValidation(PurchaseValidationRequest purchaseValidationRequest, Action<string> taskDone)
    {
        NetworkManager.Instance.RequestMessage<PurchaseValidationRequest, PurchaseValidationResult>(purchaseValidationRequest,
            (validationResult) => {
                // 성공 및 보상 처리된 데이터는 캐시를 삭제해준다.
                ClearValidationRequestMessage(UserManager.Instance.UserProperty.uid);
                taskDone(string.Empty);
            }, 
             (validationError) => {
                taskDone(validationError.ToString());
            }
        );
    }
}
