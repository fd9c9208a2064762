/*
 * Holds the signed-in player's account state as a scene singleton and keeps it in step with the
 * server. A landing request (RequestUserData) caches the server snapshot, and InitializeUserData
 * must run after it succeeds to copy that snapshot into the shared UserProperty and into the bags
 * for items, characters, monster cards, posts, buffs and spinboards. Property setters for gold,
 * cash, stamina, level and similar values write into UserProperty, raise change callbacks, and in
 * some cases start or stop the coroutines that refill energy over time. Request methods each send
 * a server message and change local state only in their success callback, reporting an empty
 * string or the error text to the caller.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;
using WelriMex.Network;
using DCClient.Data;
using WelriMex.Data;

/// <summary>
/// As a MonoBehaviour it can run the refill coroutines started by name below; other code reaches
/// the single instance through Instance.
/// </summary>
public class UserManager : TMonoSingleton<UserManager>
{
	public const int kMaxCharacterMemberNumber = 4;
	
	/// <summary>
	/// Raised after AddReward queues a level in ShouldDisplayingLevelUpPopupLevels; being static,
	/// listeners can attach without holding the instance.
	/// </summary>
	public static event Action LevelUpPopupLevelAdded;
	
	/// <summary>
	/// Each bag is created in Initialize and owned here; other code reaches them through the
	/// read-only properties below.
	/// </summary>
	private UserBuffBag m_buffBag;
    private UserItemBag m_itemBag;
    private UserMonsterCardBag m_monsterCardBag;
    private UserVipBag m_vipBag;
    private UserCharacterBag m_characterBag;
    private UserPostBag m_postBag;
    private UserSpinboardBag m_spinboardBag;
    private UserFriendBag m_friendBag;

    private UserExploreBag m_exploreBag;

    /// <summary>
    /// Replaced by a new empty dictionary every time landing data arrives, so entries from a
    /// previous session do not carry over.
    /// </summary>
    public Dictionary<int, AttendanceRewardResult> AttendanceRewardResult { get; set; }

    public string UserHelperId { get; set; }

    private List<TutorialInfo> m_tutorialInfos;
    public List<TutorialInfo> TutorialInfos { get { return m_tutorialInfos; } }
    public void SetTutorialInfos(List<TutorialInfo> tutorialInfos) { m_tutorialInfos = tutorialInfos; }
    

    

    /// <summary>
    /// Creates every bag fresh, so contents held before are dropped, while the UserProperty is only
    /// created when none exists yet. The post bag registers its events here and unregisters them in
    /// Destroy, so the two calls must stay paired.
    /// </summary>
    public override void Initialize()
	{
		initProperty();
		m_shouldDisplayingLevelUpPopupLevels = new List<int>();
	
		m_buffBag = new UserBuffBag();
        m_itemBag = new UserItemBag();
        m_vipBag = new UserVipBag();
        m_characterBag = new UserCharacterBag();
        m_monsterCardBag = new UserMonsterCardBag();
        m_postBag = new UserPostBag();
        m_spinboardBag = new UserSpinboardBag();
        m_friendBag = new UserFriendBag();

        m_postBag.RegisterEvents(true);

        m_tutorialInfos = new List<TutorialInfo>();
        
        m_exploreBag = new UserExploreBag();
    }

    public override void Destroy()
	{
		m_postBag.RegisterEvents(false);
    }
    /// <summary>
    /// Shared record behind nearly every property below; created with placeholder values by
    /// initProperty and filled from the server in InitializeUserData.
    /// </summary>
    private UserProperty m_userProperty;

	public UserBuffBag BuffBag { get { return m_buffBag; } }

    public UserItemBag ItemBag { get { return m_itemBag; } }

    /// <summary>
    /// True when the free item space is at least count; see GetInventoryCurrentEnoughSpace for how
    /// the space is derived.
    /// </summary>
    public bool EnoughSpaceForNewItems(int count)
    {
        return GetInventoryCurrentEnoughSpace() >= count;
    }

    /// <summary>
    /// Same check, also handing back the computed free space so callers can show it without a
    /// second lookup.
    /// </summary>
    public bool EnoughSpaceForNewItems(int count, out int currentEnoughSpace)
    {
        currentEnoughSpace = GetInventoryCurrentEnoughSpace();
        return currentEnoughSpace >= count;
    }

    /// <summary>
    /// Free item space is the monster card slot capacity minus the number of inventory items, e.g.
    /// 100 slots with 97 items gives 3. It goes negative once items exceed the capacity, and every
    /// check against a non-negative count then fails.
    /// </summary>
    public int GetInventoryCurrentEnoughSpace()
    {
        return m_userProperty.monsterCardSlot - GetItemCountInInventory();
    }

    public int GetItemCountInInventory()
    {
        return m_itemBag.InventoryItems.Count;
    }

    public bool EnoughSpaceForNewEquipments(int count)
    {
        return GetEquipmentInventoryCurrentEnoughSpace() >= count;
    }

    /// <summary>
    /// Same check, also returning the free equipment space through the out parameter.
    /// </summary>
    public bool EnoughSpaceForNewEquipments(int count, out int currentEnoughSpace)
    {
        currentEnoughSpace = GetEquipmentInventoryCurrentEnoughSpace();
        return currentEnoughSpace >= count;
    }

    /// <summary>
    /// Equipment has its own capacity, equipmentSlot, minus the equipment count; e.g. 50 slots
    /// holding 50 pieces leaves 0, so a request for one or more is refused.
    /// </summary>
    public int GetEquipmentInventoryCurrentEnoughSpace()
    {
        return m_userProperty.equipmentSlot - GetEquipmentCountInInventory();
    }

    public int GetEquipmentCountInInventory()
    {
        return m_itemBag.InventoryEquipments.Count;
    }

    public UserMonsterCardBag UserMonsterCardBag { get { return m_monsterCardBag; } }

    /// <summary>
    /// Compares against the same monsterCardSlot capacity used for items, minus the cards currently
    /// held; e.g. 100 slots, 98 cards and count 3 gives false.
    /// </summary>
    public bool EnoughSpaceForNewMonsterCard(int count)
    {
        return m_userProperty.monsterCardSlot - m_monsterCardBag.MonsterCards.Count >= count;
    }

    public UserVipBag VipBag { get { return m_vipBag; } }

    public UserCharacterBag CharacterBag { get { return m_characterBag; } }

    public UserPostBag PostBag { get { return m_postBag; } }

	public UserSpinboardBag UserSpinboardBag { get { return m_spinboardBag; } }

    public UserFriendBag FriendBag { get { return m_friendBag; } }

    public UserExploreBag ExploreBag { get { return m_exploreBag; } }

	public UserProperty UserProperty { get { return m_userProperty; }}

	/// <summary>
	/// Gives the manager readable values before server data lands; the normal and fever slot
	/// machines get instance, data and type ids of 1 and 2 respectively. Runs only while
	/// m_userProperty is null, so a second Initialize keeps the current values.
	/// </summary>
	private void initProperty()
	{
		if (null == m_userProperty)
		{
			m_userProperty = new UserProperty();
		    m_userProperty.name = string.Empty;
			m_userProperty.instanceId = 1;
			m_userProperty.level = 1;
			m_userProperty.vip = 0;
            m_userProperty.profileMonsterCardId = 0;
			m_userProperty.stamina = 0;

		    m_userProperty.slotMachineInfo = new SlotMachineInfo();
            m_userProperty.slotMachineInfo.instanceId = 1;
            m_userProperty.slotMachineInfo.slotMachineId = 1;
            m_userProperty.slotMachineInfo.slotMachineType = 1;

		    m_userProperty.feverSlotMachineInfo = new SlotMachineInfo();
            m_userProperty.feverSlotMachineInfo.instanceId = 2;
            m_userProperty.feverSlotMachineInfo.slotMachineId = 2;
            m_userProperty.feverSlotMachineInfo.slotMachineType = 2;
		}
	}

    /// <summary>
    /// Assembles the battle snapshot from current state: the selected character (gameCharacter)
    /// through the character bag, the filled slots of the current deck, level, id, name, and the
    /// equipped spinboard as the normal slot machine. FindCharacter and FindSpinboardInfo results
    /// are dereferenced directly, so the selected character and spinboard must exist in their bags.
    /// </summary>
    public BattlePlayerInfo GetPlayerInfo()
    {
        var playerInfo = new BattlePlayerInfo();
        var limitToDeckNumber = 4;
        var creatureInfos = getCreatureInfos();
        playerInfo.creatureInfos = new List<CreatureInfo>(limitToDeckNumber);
        playerInfo.characterInfo = m_characterBag.FindCharacter(m_userProperty.gameCharacter).GetCreatureInfo();
        playerInfo.creatureInfos = creatureInfos.ToList();
        playerInfo.level = m_userProperty.level;
        playerInfo.instanceId = m_userProperty.instanceId;
        playerInfo.name = m_userProperty.name;
        playerInfo.slotmachineInfo = new SlotMachineInfo();
        // The spinboard id doubles as the slot machine instance id; data id and level come from
        // the spinboard bag entry for it.
        playerInfo.slotmachineInfo.instanceId = (int)m_userProperty.spinboard;
		var spinboardInfo = m_spinboardBag.FindSpinboardInfo(m_userProperty.spinboard);
        playerInfo.slotmachineInfo.slotMachineId = (int)spinboardInfo.dataId;
        playerInfo.slotmachineInfo.slotMachineLevel = (int)spinboardInfo.level;
        // Type 1 is the same type initProperty gives the normal slot machine; the fever slot
        // machine is taken from UserProperty as stored.
        playerInfo.slotmachineInfo.slotMachineType = 1;
        playerInfo.feverSlotmachineInfo = m_userProperty.feverSlotMachineInfo;
        return playerInfo;
    }

    /// <summary>
    /// Turns each filled slot of the current deck into a monster-card creature entry; null slots
    /// are skipped, so a deck with two empty positions yields two fewer entries than it has slots.
    /// </summary>
    private List<CreatureInfo> getCreatureInfos()
    {
        var cardInfos = new List<CreatureInfo>();
        var cards = m_monsterCardBag.GetCurrentDeckCards();
        for (var i = 0; i < cards.Count; i++)
        {
            if (cards[i] != null)
            {
                var cardInfo = new CreatureInfo();
                cardInfo.type = CreatureType.kMonsterCard;
                cardInfo.instanceId = cards[i].UniqueId;
                cardInfo.id = cards[i].MonsterId;
                cardInfo.level = cards[i].Level;
                cardInfo.exp = cards[i].Exp;
                cardInfo.monsterCard = cards[i];
                cardInfos.Add(cardInfo);
            }
        }
        return cardInfos;
    }
	
	public string Nickname
	{
		get { return m_userProperty.name; }
		set { m_userProperty.name = value; }
	}
	
	public Action<int> ExpChanged;

	/// <summary>
	/// The change check is taken before level-up runs, and handlers receive the assigned value even
	/// after checkUserLevelUp has subtracted level requirements from the stored experience.
	/// </summary>
	public int EXP
	{
		get { return m_userProperty.exp; }
		set
		{
			bool sendEvent = m_userProperty.exp != value && null != ExpChanged;
			m_userProperty.exp = value;
			// Converts any surplus into levels at once, so after this the stored exp is the amount
			// into the current level unless MaxLevel stopped the loop.
			checkUserLevelUp();
			
			if (sendEvent) ExpChanged(value);
		}
	}
    
	public Action LevelChanged;

	/// <summary>
	/// Reacts only to a real change: the explore bag compares old and new level, stamina is raised
	/// to the new level's energy cap when below it (through the Stamina setter and its timer
	/// rules), then LevelChanged fires. The new level must be a key of AccountDataDict or the
	/// indexer throws.
	/// </summary>
	public int Level
	{
		get { return m_userProperty.level; }
		set
		{
			bool sendEvent = (m_userProperty.level != value);

		    int befLevel = m_userProperty.level;
			m_userProperty.level = value;
            if (sendEvent)
            {
                m_exploreBag.CheckRequireNewExploreData(befLevel, value);
                if (m_userProperty.stamina < TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[m_userProperty.level].energy)
                    Stamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[m_userProperty.level].energy;

                if (null != LevelChanged) LevelChanged();
            }
		}
	}

	/// <summary>
	/// Walks upward from the current level while below MaxLevel, spending each level's exp
	/// requirement. Example: level 3 with 250 exp and requirements of 100, 120 and 200 for levels
	/// 3, 4 and 5: 250 becomes 150 at level 4, then 30 at level 5, and 30 &lt; 200 stops. Each step
	/// goes through the Level setter, so its side effects fire once per level gained.
	/// </summary>
	private void checkUserLevelUp()
	{
		// i holds MaxLevel and level mirrors Level; the local and the property advance together,
		// so the lookup always reads the level being completed.
		for (int i = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.MaxLevel, level = Level; i > level; level++)
		{
			int limitExp = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[level].exp;
			if (EXP >= limitExp)
			{
				// Writes the field directly; going through EXP would call this method again and
				// fire ExpChanged mid-loop.
				m_userProperty.exp -= limitExp;
				Level++;
            }
			else
			{
				break;
			}
		}
	}

	/// <summary>
	/// Levels waiting for a level-up popup; addLevelUpPopupLevel never grows it past one entry, the
	/// highest level queued.
	/// </summary>
	private List<int> m_shouldDisplayingLevelUpPopupLevels;
	public List<int> ShouldDisplayingLevelUpPopupLevels
	{
		get { return m_shouldDisplayingLevelUpPopupLevels; }
	}

	private void sendLevelUpPopupLevelAddedEvent()
	{
		if (null != LevelUpPopupLevelAdded)
		{
			LevelUpPopupLevelAdded();
		}
	}

	/// <summary>
	/// An empty list takes the level; otherwise the queued level is replaced only by a higher one,
	/// e.g. holding 5 then adding 7 leaves just 7, while adding 4 leaves 5.
	/// </summary>
	private void addLevelUpPopupLevel(int level)
	{
		if (m_shouldDisplayingLevelUpPopupLevels.Count > 0)
		{
			if (m_shouldDisplayingLevelUpPopupLevels[0] < level)
			{
				m_shouldDisplayingLevelUpPopupLevels.Add(level);
				m_shouldDisplayingLevelUpPopupLevels.RemoveAt(0);
			}
		}
		else
		{
			m_shouldDisplayingLevelUpPopupLevels.Add(level);
		}
	}

	public void RemoveShouldDisplayingLevelUpPopupLevel(int level)
	{
		m_shouldDisplayingLevelUpPopupLevels.Remove(level);
	}

	public int VIP
	{
		get { return m_userProperty.vip; }
		set { m_userProperty.vip = value; }
	}
	
	/// <summary>
	/// Cumulative charge needed for the next VIP grade, looked up at vip + 1 (grade 2 reads entry
	/// 3); returns 0 when that entry does not exist, as at the highest grade.
	/// </summary>
	public int RequireNextVipCharge
	{
		get
		{
			{
				VipData vipData;
				if (TMonoSingleton<LogicDataManager>.Instance.VipDataStorage.VipDataDict.TryGetValue(m_userProperty.vip + 1, out vipData))	
				{
					return vipData.charge;
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// Real-money purchases are not checked locally and always pass; any currency type not listed,
	/// guild points included, reports false.
	/// </summary>
	public bool IsEnoughResource(int amount, CurrencyType type)
	{
		if (CurrencyType.kGold == type)
		{
			return IsEnoughGold(amount);
		}
		else if (CurrencyType.kCash == type)
		{
			return IsEnoughCash(amount);
		}
        else if (CurrencyType.kFriendPoint == type)
        {
            return m_userProperty.friendPoint >= amount;
        }
        else if (CurrencyType.kRealCash == type)
        {
            return true;
        }

        return false;
	}

	public bool IsEnoughGold(int amount)
	{
		return m_userProperty.gold >= amount;
	}

	public bool IsEnoughCash(int amount)
	{
		return m_userProperty.cash >= amount;
	}

	private bool IsEnoughFriendPoint(int amount)
	{
		return m_userProperty.friendPoint >= amount;
	}

	public Action<int> GoldChanged;
	/// <summary>
	/// The event fires only for an actual change with a listener attached; no range is applied to
	/// the value.
	/// </summary>
	public int Gold
	{
		get { return m_userProperty.gold; }
		set
		{
			bool sendEvent = m_userProperty.gold != value && null != GoldChanged;
			m_userProperty.gold = value;

			if (sendEvent) GoldChanged(value);
		}
	}

	public Action<int> CashChanged;
	public Action<int> VIPChanged;

	/// <summary>
	/// A decrease counts as spending: the difference is added to cash_cumulative, and when that
	/// total reaches RequireNextVipCharge a VIP data refresh is requested. Example: cash set from
	/// 500 to 300 adds 200 to the cumulative total. Increases leave the cumulative total alone.
	/// </summary>
	public int Cash
	{
		get { return m_userProperty.cash; }
		set
		{
			if (m_userProperty.cash > value)
			{
				m_userProperty.cash_cumulative += m_userProperty.cash - value;
				if(m_userProperty.cash_cumulative >= RequireNextVipCharge)
				{
					int beforeVip = m_userProperty.vip;
					// beforeVip is captured now so the callback raises VIPChanged only when the
					// refreshed data has raised the grade.
					m_vipBag.RequestVipData((string error) =>
					                        {
												if (null != VIPChanged && beforeVip < m_userProperty.vip) VIPChanged(m_userProperty.vip);
					});
				}
			}

			bool sendEvent = m_userProperty.cash != value && null != CashChanged;
			
			m_userProperty.cash = value;

			if (sendEvent) CashChanged(value);
		}
	}

	public Action<int> StaminaChanged;
	public Action<long> UpdateNextAddStaminaRemainingTime;
	/// <summary>
	/// Refill cycles already credited since the timer's baseline; the coroutine compares the
	/// elapsed-cycle count against it so each cycle adds stamina only once across frames.
	/// </summary>
	public int m_addedStaminaFromCurrentTimerBegginningUntilNow;
	/// <summary>
	/// The cap is the energy value of the current level. Dropping from at or above the cap to below
	/// it rebases the refill to now and restarts it; ending at or above the cap stops the refill
	/// and reports 0 seconds left. A change that stays below the cap leaves a running refill alone.
	/// </summary>
	public int Stamina
	{
		get { return m_userProperty.stamina; }
		set
		{
			int maxStamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[Level].energy;

			bool startTimer = m_userProperty.stamina >= maxStamina && value < maxStamina;
			bool sendEvent = m_userProperty.stamina != value && null != StaminaChanged;
			m_userProperty.stamina = value;
			
			if (sendEvent) StaminaChanged(value);
			
			if (startTimer)
			{
				initializeTimer();
				StartRefillStaminaTimer();
			}
			else if (m_userProperty.stamina >= maxStamina)
			{
				StopRefillStaminaTimer();
				sendUpdateNextAddStaminaRemainingTimeEvent(0);
			}
		}
	}

	public bool IsEnoughStamina(int amount)
	{
        return m_userProperty.stamina >= amount;
    }

	/// <summary>
	/// Routes through the property setters, so clamping, change events and the cash spending rule
	/// (for negative amounts) apply. Guild points go to the guild member record only when one is
	/// loaded; other currency types are ignored.
	/// </summary>
	public void AddResource(int amount, CurrencyType type)
	{
		if(CurrencyType.kGold == type)
		{
			Gold += amount;
		}
		else if(CurrencyType.kCash == type)
		{
			Cash += amount;
		}
        else if (CurrencyType.kFriendPoint == type)
        {
            FriendPoint += amount;
        }
		else if(CurrencyType.kGuildPoint == type && null != SocialManager.Instance.MyGuildMemberInfo)
		{
			SocialManager.Instance.MyGuildMemberInfo.guildPoint += (uint)amount;
		}
	}

	/// <summary>
	/// Stops any running copy first so only one refill loop exists; Unity's string-based
	/// StopCoroutine matches only coroutines started with the same name string, which is why both
	/// calls use the name.
	/// </summary>
	private void StartRefillStaminaTimer()
	{
		StopCoroutine("addStaminaTimer");
		StartCoroutine("addStaminaTimer");
	}

	private void StopRefillStaminaTimer()
	{
		StopCoroutine("addStaminaTimer");
	}

	/// <summary>
	/// Sets the refill baseline to the current UTC Unix time and clears the credited-cycle count,
	/// so the next cycle is measured from now.
	/// </summary>
	private void initializeTimer()
	{
		m_userProperty.staminaLastCheckTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
		m_addedStaminaFromCurrentTimerBegginningUntilNow = 0;
	}

	/// <summary>
	/// Runs once per frame while stamina is below the level's cap. Each frame it asks TimeUtility
	/// how many refill cycles have passed since the baseline, credits only the cycles not yet
	/// counted, clamped so this step does not pass the cap, and reports the seconds to the next
	/// cycle. The cap is re-read every frame so a level change mid-refill uses the new value; cycle
	/// length and baseline are read once at start.
	/// </summary>
	private IEnumerator addStaminaTimer()
	{
		int staminaRefillCycleSeconds = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.energy_recharge_time;
		DateTime laskCheckTime = TimeUtility.GetTimeFromTimestamp(m_userProperty.staminaLastCheckTimestamp);
		int maxStamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[Level].energy;
		while (Stamina < maxStamina)
		{
			int addedStamina = TimeUtility.CalculateRefreshTimes(laskCheckTime, staminaRefillCycleSeconds);
			long passSeconds = (long)(DateTime.UtcNow - laskCheckTime).TotalSeconds;
			maxStamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[Level].energy;

			if (m_addedStaminaFromCurrentTimerBegginningUntilNow < addedStamina)
			{
				Stamina += Mathf.Clamp(addedStamina - m_addedStaminaFromCurrentTimerBegginningUntilNow, 0, maxStamina - Stamina);
				m_addedStaminaFromCurrentTimerBegginningUntilNow = addedStamina;
			}

			// Remaining time is the cycle length minus the time spent in the current cycle: with
			// 300-second cycles, 700 seconds elapsed and 2 cycles credited, 300 - (700 - 600) =
			// 200 seconds.
			sendUpdateNextAddStaminaRemainingTimeEvent(staminaRefillCycleSeconds - (passSeconds - (staminaRefillCycleSeconds * m_addedStaminaFromCurrentTimerBegginningUntilNow)));
			yield return null;
		}
		
		// Reached once stamina is at the cap, telling listeners no refill is pending.
		sendUpdateNextAddStaminaRemainingTimeEvent(0);
	}
	
	private void sendUpdateNextAddStaminaRemainingTimeEvent(long remainingSeconds)
	{
		if (null != UpdateNextAddStaminaRemainingTime)
		{
			UpdateNextAddStaminaRemainingTime(remainingSeconds);
		}
	}

	public Action<int> FriendPointChanged;
	/// <summary>
	/// Clamped to 0..fp_max before comparison, e.g. with fp_max 1000, 950 + 100 stores 1000 and -20
	/// stores 0; the event fires only if the clamped value differs from the stored one.
	/// </summary>
	public int FriendPoint
	{
		get { return m_userProperty.friendPoint; }
		set
		{
			value = Mathf.Clamp(value, 0, TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.fp_max);
			bool sendEvent = m_userProperty.friendPoint != value && null != FriendPointChanged;
			m_userProperty.friendPoint = value;
			
			if (sendEvent) FriendPointChanged(value);
		}
	}

	public Action<ulong> ProfileMonsterCardIdChanged;
	public ulong ProfileMonsterCardId
	{
		get { return m_userProperty.profileMonsterCardId;}
		set
		{
			bool sendEvent = m_userProperty.profileMonsterCardId != value && null != ProfileMonsterCardIdChanged;
			m_userProperty.profileMonsterCardId = value;
			
			if (sendEvent) ProfileMonsterCardIdChanged(value);
		}
	}

	public int ExplorationEnergy
	{
		get { return m_userProperty.explorationEnergy; }
		set
		{
			m_userProperty.explorationEnergy = value;
		}
	}

	private void setExplorationEnergy(uint energy, long lastCheck)
	{
		m_userProperty.explorationEnergy = (int)energy;
		
		DateTime lastCheckTime = TimeUtility.GetTimeFromTimestamp(lastCheck);
		DateTime nowTime = DateTime.UtcNow;
		nowTime = nowTime.AddHours(-nowTime.Hour).AddMinutes(-nowTime.Minute).AddSeconds(-nowTime.Second);
		if((lastCheckTime - nowTime).TotalSeconds > 0)
		{
			m_userProperty.explorationEnergy = (int)energy;
		}
		else
		{
			m_userProperty.explorationEnergy = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.explore_try_count;
        }
	}
	
	public void ApplyItemEffect(int itemId, ulong characterId = 0)
	{
		// Resolves the item's effect through its item data and then the effect table; the
		// EffectDataDict indexer throws for an effect id it lacks.
		EffectData effectData = TMonoSingleton<LogicDataManager>.Instance.EffectDataStorage.EffectDataDict[UserItemBag.GetItemData(itemId).effect_ID];
		ConditionEffectType type = (ConditionEffectType)effectData.effect;
		switch(type)
		{
			case ConditionEffectType.CharacterExp:
			{
                ClientCharacter character = m_characterBag.FindCharacter(characterId);
                break;
			}
		case ConditionEffectType.CharacterAttackPower:
			break;
		case ConditionEffectType.CharacterHealthPoint:
			break;
		case ConditionEffectType.StoryModeReward_UserExp:
			break;
		case ConditionEffectType.StoryModeReward_CharacterExp:
			break;
		case ConditionEffectType.StoryModeReward_Gold:
			break;
		case ConditionEffectType.StoryModeReward_EquipmentDropRate:
			break;
		case ConditionEffectType.StoryModeReward_MonsterCardDropDate:
			break;
		case ConditionEffectType.Currency_Stamina_AllRecovery:
			// Full recovery sets stamina to the current level's cap through the setter, which
			// stops the refill and reports 0 seconds left.
			Stamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[Level].energy;
			break;
		case ConditionEffectType.VIP_Effect:
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Applies a reward in two layers: first additive grants (items, characters, cards, equipment,
	/// and positive cash, gold, friend point and stamina amounts), then, when userInfo is present,
	/// absolute server totals that overwrite stamina, friend points, cash, level, gold and exp.
	/// Zero or negative amounts in the additive layer are skipped, and a null result does nothing.
	/// </summary>
	public void AddReward(RewardResultInfo rewardResultInfo, bool isTutorial = false)
	{
		if (null == rewardResultInfo) return;

		if (null != rewardResultInfo.itemList && rewardResultInfo.itemList.Count > 0)
		{
			for (int i = 0, count = rewardResultInfo.itemList.Count; i < count; i++)
			{
				m_itemBag.AddItem(rewardResultInfo.itemList[i], !isTutorial, isTutorial);
			}
		}
		if (null != rewardResultInfo.characterList && rewardResultInfo.characterList.Count > 0)
		{
			for (int i = 0, count = rewardResultInfo.characterList.Count; i < count; i++)
			{
				m_characterBag.UpdateCharacter(rewardResultInfo.characterList[i]);
			}
		}
		if (null != rewardResultInfo.monsterCardList && rewardResultInfo.monsterCardList.Count > 0)
		{
			for (int i = 0, count = rewardResultInfo.monsterCardList.Count; i < count; i++)
			{
				m_monsterCardBag.AddMonsterCard(rewardResultInfo.monsterCardList[i], true);
			}
		}

        if (null != rewardResultInfo.equipmentList && rewardResultInfo.equipmentList.Count > 0)
        {
            for (int i = 0, count = rewardResultInfo.equipmentList.Count; i < count; i++)
            {
                m_itemBag.AddAndUpdateEquipment(rewardResultInfo.equipmentList[i]);
            }
        }

        if (rewardResultInfo.cash > 0)
        {
            Cash += rewardResultInfo.cash;
        }

		if (rewardResultInfo.gold > 0)
		{
			Gold += rewardResultInfo.gold;
		}


        if (rewardResultInfo.friendPoint > 0) {
            FriendPoint += rewardResultInfo.friendPoint;
        }

        if (rewardResultInfo.stamina > 0) {
            Stamina += rewardResultInfo.stamina;
        }

        if (null != rewardResultInfo.userInfo)
        {
            // The server timestamp goes in first; if the Stamina assignment below drops stamina
            // under the cap from at or above it, the setter rebases the timestamp to now.
            m_userProperty.staminaLastCheckTimestamp = rewardResultInfo.userInfo.staminaLastCheckTimestamp;
            Stamina = (int)rewardResultInfo.userInfo.stamina;
            FriendPoint = (int)rewardResultInfo.userInfo.friendPoint;
            // Assigning through the setter means a server total below the local value counts as
            // spending toward the VIP total.
            Cash = (int)rewardResultInfo.userInfo.cash;

            var level = (int)rewardResultInfo.userInfo.level;
            // Queues the server level for a popup before the Level setter runs; given the
            // single-entry rule in addLevelUpPopupLevel, the calls leave just that level queued,
            // and the static event fires once.
            if (level > Level)
            {
                bool addSuccess = false;
                for (int i = level; i > Level; i--)
                {
                    addLevelUpPopupLevel(level);
                    addSuccess = true;
                }

                if (addSuccess)
                {
                    sendLevelUpPopupLevelAddedEvent();
                }
            }
            Level = (int)rewardResultInfo.userInfo.level;

            // EXP is set last so checkUserLevelUp measures it against the level just applied.
            Gold = (int)rewardResultInfo.userInfo.gold;
            EXP = (int)rewardResultInfo.userInfo.exp;
        }
    }

	/// <summary>
	/// Set true on every successful landing response.
	/// </summary>
	public bool shouldDisplayingAttendanceView;

	private Action<string> m_userDataReceived;
    private GameLandingUserDataResult m_gameLandingUserDataResultData;
    public List<TimeEventInfo> timeEventInfos;
    /// <summary>
    /// Only the latest callback is kept and later receives an empty string on success or the error
    /// text on failure. Success caches the snapshot without applying it; InitializeUserData applies
    /// it and must run afterwards.
    /// </summary>
    public void RequestUserData(Action<string> taskDone)
	{
		m_userDataReceived = taskDone;
		GameLandingUserDataRequest request = new GameLandingUserDataRequest();
		NetworkManager.Instance.RequestMessage<GameLandingUserDataRequest, GameLandingUserDataResult>(
			request,
			ReceiveUserDataSucceed,
			ReceiveUserDataFailed);
	}

    public GameLandingUserDataResult GetGameLandingUserDataResult()
    {
	    return m_gameLandingUserDataResultData;
    }
	
	/// <summary>
	/// Resets session-scoped state in other managers and in this one, marks a player whose selected
	/// character id is 0 as a newbie, replaces the popup queue with an empty one, then signals
	/// success.
	/// </summary>
	private void ReceiveUserDataSucceed(GameLandingUserDataResult data)
	{
        // Notification 초기화
        NotificationSystemManager.Instance.LoadKeyList();

		SocialManager.Instance.InitializeMyGuildInformation();

        StoreManager.Instance.InitializeStoreDataDict();

        AttendanceRewardResult = new Dictionary<int, AttendanceRewardResult>();

		shouldDisplayingAttendanceView = true;
        m_gameLandingUserDataResultData = data;

        m_exploreBag.ClearAllExplore();
        m_friendBag.Clear();

        m_userProperty.isNewbie = (data.userInfo.gameCharacter == 0);

        m_shouldDisplayingLevelUpPopupLevels = new List<int>();
        m_userDataReceived(string.Empty);
	}

    /// <summary>
    /// Copies the cached landing snapshot into local state, reading m_gameLandingUserDataResultData
    /// without a null check, so a successful RequestUserData must come first. The item, equipment,
    /// character, post and buff bags are emptied before being refilled from the snapshot.
    /// </summary>
    public void InitializeUserData()
    {
	    Nickname = m_gameLandingUserDataResultData.userInfo.nickname;
	    m_userProperty.uid = m_gameLandingUserDataResultData.userInfo.uid;
	    // The raw level is written first so the Level setter below sees no change and skips the
	    // explore check, the stamina top-up and LevelChanged.
	    m_userProperty.level = (int)m_gameLandingUserDataResultData.userInfo.level;
	    Level = (int)m_gameLandingUserDataResultData.userInfo.level;
	    // Setting EXP runs checkUserLevelUp, so a stored exp at or above the level requirement
	    // turns into extra levels here.
	    EXP = (int)m_gameLandingUserDataResultData.userInfo.exp;
	    VIP = (int)m_gameLandingUserDataResultData.userInfo.vipGrade;
	    Gold = (int)m_gameLandingUserDataResultData.userInfo.gold;
	    // Cumulative cash is assigned after Cash, so anything the Cash setter added for a drop
	    // from the previous local value is replaced by the server total.
	    Cash = (int)m_gameLandingUserDataResultData.userInfo.cash;
	    m_userProperty.cash_cumulative = (int)m_gameLandingUserDataResultData.userInfo.cashCumulative;
	    m_userProperty.staminaLastCheckTimestamp = m_gameLandingUserDataResultData.userInfo.staminaLastCheckTimestamp;
	    m_userProperty.profileMonsterCardId = m_gameLandingUserDataResultData.userInfo.profileMonsterCard;
	    // A zero character id keeps the previous selection; ReceiveUserDataSucceed has already
	    // flagged such a player as a newbie.
	    if (m_gameLandingUserDataResultData.userInfo.gameCharacter != 0)
	    {
	        m_userProperty.gameCharacter = m_gameLandingUserDataResultData.userInfo.gameCharacter;
        }
	    m_userProperty.spinboard = m_gameLandingUserDataResultData.userInfo.spinboard;
	    m_userProperty.monsterCardSlot = (int)m_gameLandingUserDataResultData.userInfo.monstercardSlot;
	    m_userProperty.equipmentSlot = (int)m_gameLandingUserDataResultData.userInfo.equipmentSlot;
	    m_userProperty.friendPoint = (int)m_gameLandingUserDataResultData.userInfo.friendPoint;

		GlobalValueData globalValueData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
	    m_userProperty.blackmarketAddGold = 3;
        m_userProperty.blackmarketAddCash = 3;

        // Each weekly energy resets to its maximum when the server's last check predates the
        // latest daily reset point.
        setDayOfWeekEnergy(m_gameLandingUserDataResultData.userInfo.dayOfWeekEnergy, m_gameLandingUserDataResultData.userInfo.dayOfWeekLastCheck);
        setBattleWeekEnergy(m_gameLandingUserDataResultData.userInfo.battleWeekEnergy, m_gameLandingUserDataResultData.userInfo.battleWeekLastCheck);
        
        timeEventInfos = m_gameLandingUserDataResultData.timeEventInfos;
        
	    // Zeroing stamina first keeps the setter from seeing a drop below the cap, so it does not
	    // rebase the baseline; the refill started next counts cycles from the server's
	    // staminaLastCheckTimestamp and credits stamina earned while away.
	    m_userProperty.stamina = 0;
	    m_addedStaminaFromCurrentTimerBegginningUntilNow = 0;
	    Stamina = (int)m_gameLandingUserDataResultData.userInfo.stamina;
	    StartRefillStaminaTimer();

        ItemBag.RemoveAllItem();
        ItemBag.RemoveAllEquipments();
        CharacterBag.RemoveAllCharacters();
        PostBag.RemoveAll();
        BuffBag.Clear();

        // Infinite-battle state is dropped here and reloaded by RequestBattleInfiniteData;
        // BattleInfiniteEnergy cannot be read until that succeeds.
        StopRefillBattleInfiniteStaminaTimer();
        BattleInfiniteInfo = null;
        BattleFieldRaidInfos = null;

        // UserBuffList
        if (null != m_gameLandingUserDataResultData.userBuffInfos)
        {
            BuffBag.AddBuffList(m_gameLandingUserDataResultData.userBuffInfos);
        }

        // GuildBuffList
        if (null != m_gameLandingUserDataResultData.guildBuffInfos)
        {
            BuffBag.AddBuffList(m_gameLandingUserDataResultData.guildBuffInfos);
        }

        // GlobalBuffList
        if (null != m_gameLandingUserDataResultData.globalBuffInfos)
        {
            BuffBag.AddBuffList(m_gameLandingUserDataResultData.globalBuffInfos);
        }

        if (null != m_gameLandingUserDataResultData.itemInfos)
        {
            for (int i = 0; i < m_gameLandingUserDataResultData.itemInfos.Count; i++)
            {
                ItemBag.AddItem(m_gameLandingUserDataResultData.itemInfos[i], false, false);
            }
        }

        if (null != m_gameLandingUserDataResultData.equipmentInfos)
        {
	        m_itemBag.AddUserEquipments(m_gameLandingUserDataResultData.equipmentInfos);
        }

        if (null != m_gameLandingUserDataResultData.characterInfos)
        {
            for (int i = 0; i < m_gameLandingUserDataResultData.characterInfos.Count; i++)
            {
                CharacterBag.AddCharacter(m_gameLandingUserDataResultData.characterInfos[i]);
            }
        }

        if (null != m_gameLandingUserDataResultData.postInfos)
        {
            for (int i = 0; i < m_gameLandingUserDataResultData.postInfos.Count; i++)
            {
                // Posts whose expiry time has already passed are not added.
                if ((TimeUtility.GetTimeFromTimestamp(m_gameLandingUserDataResultData.postInfos[i].expireDateTimestamp) - DateTime.UtcNow).TotalSeconds > 0)
                {
                    PostBag.AddAndUpdatePost(m_gameLandingUserDataResultData.postInfos[i], false);
                }
            }
        }

        m_monsterCardBag.InitializeMonsterCards();
        // The server's collection comes first: adding the owned cards then records any it lacks.
        if (null != m_gameLandingUserDataResultData.monsterCardCollectionInfos)
        {
	        UserMonsterCardBag.MonsterCardCollectionInfoList = m_gameLandingUserDataResultData.monsterCardCollectionInfos;
        }
        if (null != m_gameLandingUserDataResultData.monsterCardInfos)
        {
            m_monsterCardBag.AddMonsterCardList(m_gameLandingUserDataResultData.monsterCardInfos, true);
        }

        if (null != m_gameLandingUserDataResultData.monsterCardDeckInfos)
        {
            m_monsterCardBag.InitializeMonsterCardDeck(m_gameLandingUserDataResultData.monsterCardDeckInfos);
        }

        if (null != m_gameLandingUserDataResultData.monsterCardCollectionLevelInfos)
        {
	        UserMonsterCardBag.MonsterCardCollectionLevelInfoList = m_gameLandingUserDataResultData.monsterCardCollectionLevelInfos;
        }
        if (null != m_gameLandingUserDataResultData.tutorialInfos)
        {
            // Without server tutorial data, an empty list replaces the previous one.
            m_tutorialInfos = m_gameLandingUserDataResultData.tutorialInfos;
        }
        else
        {
            m_tutorialInfos = new List<TutorialInfo>();
        }

        if (null != m_gameLandingUserDataResultData.spinboardInfos)
        {
            m_spinboardBag.SetUserSpinboards(m_gameLandingUserDataResultData.spinboardInfos);
        }

        // The dungeon manager takes the server list as given, null included.
        TMonoSingleton<DungeonManager>.Instance.DungeonClearInfos = m_gameLandingUserDataResultData.dungeonClearInfos;
        // Refreshes VIP data; the empty callback ignores the outcome.
        m_vipBag.RequestVipData((string error) => {
        });
    }

    /// <summary>
    /// 2017년 10월 26일 임시로 만든 함수.
    /// 스토리던전 1챕터 5스테이지 이전은 모두 데이터가 내려오지만
    /// 1챕터 5스테이지 이후 부터는 데이터가 없는 상태로 문제가 있어 임시로 보완 함수를 사용합니다. 
    /// </summary>
    private List<DungeonClearInfo> tempFunctionForAddClearInfosStoryDungeonChapter1Stage5(List<DungeonClearInfo> clearInfos)
    {
        if (null == clearInfos)
        {
            clearInfos = new List<DungeonClearInfo>();
        }

        // chapter 별 체크 - 에피소드 모드 1번 -> 10번 챕터 스테이지 스테이지 모드 10개
        for (int i = 1; i <= 10; i++)
        {
            if (i <= 10)
            {
                for (int j = 1; j <= 10; j++)
                {
                    if (!checkExistStoryDungeonClearInfo(clearInfos, i, j))
                    {
                        var newestDungeonClearInfo = GenerateStoryDungeonClearInfo(i, j);
                        clearInfos.Add(newestDungeonClearInfo);
                    }
                }
            }
            else
            {
                for (int j = 1; j <= 1; j++)
                {
                    if (!checkExistStoryDungeonClearInfo(clearInfos, i, j))
                    {
                        var newestDungeonClearInfo = GenerateStoryDungeonClearInfo(i, j);
                        clearInfos.Add(newestDungeonClearInfo);
                    }
                }
            }
        }

        return clearInfos;
    }

    private bool checkExistStoryDungeonClearInfo(List<DungeonClearInfo> clearInfos, int chapter, int stage)
    {
        int storyDungeonIndex = 1;
        return (null != clearInfos.Find(clearInfo => ((int)clearInfo.playType) == storyDungeonIndex && ((int)clearInfo.chapter) == chapter && ((int)clearInfo.stage) == stage));
    }

    private DungeonClearInfo GenerateStoryDungeonClearInfo(int chapter, int stage)
    {
        var newestDungeonClearInfo = new DungeonClearInfo()
        {
            chapter = (uint)chapter,
            stage = (uint)stage,
            playType = (uint)1,
            clearCount = (uint)1
        };
        return newestDungeonClearInfo;
    }

    /// <summary>
    /// The last-check time is stored as given; energy becomes dayofweek_energy_max when that time
    /// falls before the latest reset point computed from daily_reset_time and time_offset,
    /// otherwise the server value stands.
    /// </summary>
    private void setDayOfWeekEnergy(uint energy, long lastCheck)
    {
        m_userProperty.dayOfWeekLastCheck = lastCheck;

        GlobalValueData globalValueData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
        DateTime lastCheckTime = TimeUtility.GetTimeFromTimestamp(lastCheck);
        DateTime nowTime = TimeUtility.CalculateLastHourResetTime(DateTime.UtcNow, globalValueData.daily_reset_time, globalValueData.time_offset);
        if (lastCheckTime < nowTime)
        {
            m_userProperty.dayOfWeekEnergy = globalValueData.dayofweek_energy_max;
        }
        else
        {
            m_userProperty.dayOfWeekEnergy = (int)energy;
        }
    }

    /// <summary>
    /// Same rule as setDayOfWeekEnergy, applied to battle-week energy and battleweek_energy_max.
    /// </summary>
    private void setBattleWeekEnergy(uint energy, long lastCheck)
    {
        m_userProperty.battleWeekLastCheck = lastCheck;

        GlobalValueData globalValueData = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData;
        DateTime lastCheckTime = TimeUtility.GetTimeFromTimestamp(lastCheck);
        DateTime nowTime = TimeUtility.CalculateLastHourResetTime(DateTime.UtcNow, globalValueData.daily_reset_time, globalValueData.time_offset);
        if (lastCheckTime < nowTime)
        {
            m_userProperty.battleWeekEnergy = globalValueData.battleweek_energy_max;
        }
        else
        {
            m_userProperty.battleWeekEnergy = (int)energy;
        }
    }

    /// <summary>
    /// Reports failure to the stored callback with the error's name; no local state is changed.
    /// </summary>
    private void ReceiveUserDataFailed(RequestErrorType error)
	{
		m_userDataReceived(error.ToString());
	}

	//무한 전장 스태미나 사용량
	private void StartRefillBattleInfiniteStaminaTimer()
	{
		StopCoroutine("addBattleInfiniteStaminaTimer");
		StartCoroutine("addBattleInfiniteStaminaTimer");
	}

	private void StopRefillBattleInfiniteStaminaTimer()
	{
		StopCoroutine("addBattleInfiniteStaminaTimer");
	}

	/// <summary>
	/// Rebases the infinite-battle refill on the BattleInfiniteInfo record itself, so that record
	/// must be loaded.
	/// </summary>
	private void initializeBattleInfiniteStaminaTimer()
	{
		BattleInfiniteInfo.lastStaminaUpdateTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow);
		m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow = 0;
	}

	/// <summary>
	/// Mirrors addStaminaTimer with a fixed cap, infinite_energy_max, and cycle length
	/// infinite_energy_recharge_time. It credits only uncounted cycles, clamped to the cap, and
	/// reports seconds to the next cycle each frame, e.g. 600-second cycles, 1500 seconds elapsed
	/// and 2 credited give 600 - (1500 - 1200) = 300.
	/// </summary>
	private IEnumerator addBattleInfiniteStaminaTimer()
	{
		int battleInfiniteStaminaRefillCycleSeconds = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.infinite_energy_recharge_time;
		DateTime laskCheckTime = TimeUtility.GetTimeFromTimestamp(BattleInfiniteInfo.lastStaminaUpdateTimestamp);
		int maxEnergy = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.infinite_energy_max;
		while (BattleInfiniteEnergy < maxEnergy)
		{
			int addedBattleInfiniteEnergy = TimeUtility.CalculateRefreshTimes(laskCheckTime, battleInfiniteStaminaRefillCycleSeconds);
			long passSeconds = (long)(DateTime.UtcNow - laskCheckTime).TotalSeconds;
			if (m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow < addedBattleInfiniteEnergy)
			{
				BattleInfiniteEnergy += Mathf.Clamp(addedBattleInfiniteEnergy - m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow, 0, maxEnergy - BattleInfiniteEnergy);
				m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow = addedBattleInfiniteEnergy;
			}

			sendUpdateNextAddBattleInfiniteStaminaRemainingTimeEvent( battleInfiniteStaminaRefillCycleSeconds - (passSeconds - (battleInfiniteStaminaRefillCycleSeconds * m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow)));
			yield return null;
		}
		sendUpdateNextAddBattleInfiniteStaminaRemainingTimeEvent(0);
	}
	private void sendUpdateNextAddBattleInfiniteStaminaRemainingTimeEvent(long remainingSeconds)
	{
		if (null != UpdateNextAddBattleInfiniteStaminaRemainingTime)
		{
			UpdateNextAddBattleInfiniteStaminaRemainingTime(remainingSeconds);
		}
	}

	public Action<long> UpdateNextAddBattleInfiniteStaminaRemainingTime;

	/// <summary>
	/// Cycles already credited since the infinite-battle baseline; cleared when the data reloads.
	/// </summary>
	public int m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow;

	public BattleInfiniteInfo BattleInfiniteInfo { get; set; }
	/// <summary>
	/// Reads and writes BattleInfiniteInfo.stamina, so RequestBattleInfiniteData must have loaded
	/// that record. Timer rules match Stamina: falling below the cap from at or above it rebases
	/// and restarts the refill, ending at or above it stops the refill and reports 0.
	/// </summary>
	public int BattleInfiniteEnergy
	{
		get { return (int)BattleInfiniteInfo.stamina; }
		set
		{
			int maxEnergy = TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.infinite_energy_max;

			bool startTimer = BattleInfiniteInfo.stamina >= maxEnergy && value < maxEnergy;
			bool sendEvent = BattleInfiniteInfo.stamina != value && null != BattleInfiniteChanged;
			BattleInfiniteInfo.stamina = (uint)value;
			
			if (sendEvent) BattleInfiniteChanged(value);
			
			if (startTimer)
			{
				initializeBattleInfiniteStaminaTimer();
				StartRefillBattleInfiniteStaminaTimer();
			}
			else if (BattleInfiniteInfo.stamina >= maxEnergy)
			{
				StopRefillBattleInfiniteStaminaTimer();
				sendUpdateNextAddBattleInfiniteStaminaRemainingTimeEvent(0);
			}
		}
	}
	public Action<int> BattleInfiniteChanged;

	/// <summary>
	/// On success the running refill is stopped and its count cleared before the new record
	/// replaces BattleInfiniteInfo; the refill then restarts from the server's
	/// lastStaminaUpdateTimestamp, so time passed since then is credited. Ranking data goes to
	/// RankingManager.
	/// </summary>
	public void RequestBattleInfiniteData(Action<string> taskDone)
	{
		BattleInfiniteDataRequest request = new BattleInfiniteDataRequest();
		
		NetworkManager.Instance.RequestMessage<BattleInfiniteDataRequest, BattleInfiniteDataResult>(
			request, 
			(WelriMex.Logic.BattleInfiniteDataResult battleInfiniteDataResult) =>
			{
				StopRefillBattleInfiniteStaminaTimer();
				m_addedBattleInfiniteStaminaFromCurrentTimerBegginningUntilNow = 0;
				BattleInfiniteInfo = battleInfiniteDataResult.battleInfiniteInfo;
				RankingManager.Instance.BattleInfiniteMyRanking = battleInfiniteDataResult.myRanking;
				RankingManager.Instance.BattleInfinfiniteTotalRankUser = battleInfiniteDataResult.rankLength;
				RankingManager.Instance.AddRankingDataList(RankingManager.RankingType.InfiniteBattle, battleInfiniteDataResult.rankingInfos);
				StartRefillBattleInfiniteStaminaTimer();
				taskDone(string.Empty);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
			});
	}

	private List<MonsterCardInfo> getUserCurrentDeck(PlayerInfo playerInfo)
	{
		List<MonsterCardInfo> monsterCardInfos = new List<MonsterCardInfo>();

		if (null == playerInfo || null == playerInfo.monsterCardDeckInfos)
		{
			return monsterCardInfos;
		}
		for (int i = 0; i < playerInfo.monsterCardDeckInfos.Count; ++i)
		{
			if (playerInfo.currentDeckId == playerInfo.monsterCardDeckInfos[i].deckId)
			{
				MonsterCardInfo monsterCardInfo = playerInfo.monsterCardInfos.Find(card => card != null && card.cardId == playerInfo.monsterCardDeckInfos[i].cardId);
				monsterCardInfos.Add(monsterCardInfo);
			}
		}


		return monsterCardInfos;
	}


    public List<BattleFieldRaidInfo> BattleFieldRaidInfos { get; set; }
    public BattleFieldRaidDataResult BattleFieldRaidData { get; set; }
    
    /// <summary>
    /// Keeps the whole result and its raid list; the optional loading indicator is hidden after
    /// taskDone runs in either outcome.
    /// </summary>
    public void RequestBattleFieldRaidData(Action<string> taskDone, bool useIndicator = true)
    {
        if (useIndicator) UIIndicator.Display(true);
        BattleFieldRaidDataRequest request = new BattleFieldRaidDataRequest();

        NetworkManager.Instance.RequestMessage<BattleFieldRaidDataRequest, BattleFieldRaidDataResult>(
            request,
            (BattleFieldRaidDataResult battleFieldRaidDataResult) =>
            {
                BattleFieldRaidData = battleFieldRaidDataResult;
                BattleFieldRaidInfos = battleFieldRaidDataResult.raidInfos;
                taskDone(string.Empty);
                if (useIndicator) UIIndicator.Display(false);
            },
            (RequestErrorType error) =>
            {
                taskDone(error.ToString());
                if (useIndicator)
                    UIIndicator.Display(false);
            });
    }
    public BattleFieldRaidInfo CurrentBattleFieldInfo { get; set; }
    public BattleWeekDataResult BattleWeekDataResult { get; set; }
    
    /// <summary>
    /// On success stores the result before calling taskDone.
    /// </summary>
    public void RequestBattleWeekData(Action<string> taskDone, bool useIndicator = true)
    {
        if (useIndicator) UIIndicator.Display(true);
        BattleWeekDataRequest request = new BattleWeekDataRequest();

        NetworkManager.Instance.RequestMessage<BattleWeekDataRequest, BattleWeekDataResult>(
            request,
            (BattleWeekDataResult battleWeekDataResult) =>
            {
                BattleWeekDataResult = battleWeekDataResult;
                taskDone(string.Empty);
                if (useIndicator) UIIndicator.Display(false);
            },
            (RequestErrorType error) =>
            {
                if (useIndicator)
                    UIIndicator.Display(false);
            });
    }
    /// <summary>
    /// Adds card_inventory_slot_increment to monsterCardSlot only after the server accepts, e.g.
    /// 100 + 10 = 110; this capacity also bounds item space.
    /// </summary>
    public void PurchaseInventorySlots(Action<string> taskDone)
	{
		UIIndicator.Display(true);
		MonsterCardSlotAddRequest request = new MonsterCardSlotAddRequest();
		
		NetworkManager.Instance.RequestMessage<MonsterCardSlotAddRequest>(
			request, 
			() =>
			{
				m_userProperty.monsterCardSlot += TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.card_inventory_slot_increment;
				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}
	
	/// <summary>
	/// The unlocked character comes from the server result and is added to the character bag; no
	/// currency is deducted locally.
	/// </summary>
	public void RequestCharacterUnlock(int characterDataId, bool isFirst, bool isCash, Action<string> taskDone)
	{	
		CharacterUnlockRequest request = new CharacterUnlockRequest();
		request.dataId = (uint)characterDataId;
		request.isFirst = isFirst;
		request.isCash = isCash;
		NetworkManager.Instance.RequestMessage<CharacterUnlockRequest, CharacterUnlockResult>(
			request, 
			(CharacterUnlockResult characterUnlockResult) =>
			{
				m_characterBag.AddCharacter(characterUnlockResult.characterInfo);
				taskDone(string.Empty);
            },
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
			});
	}

    /// <summary>
    /// The selection changes locally only after the server accepts; the analytics event needs the
    /// character in the bag, but the id is stored either way.
    /// </summary>
    public void RequestChangeCharacter(ulong characterId, Action<string> taskDone)
	{
		CharacterChangeRequest request = new CharacterChangeRequest();
		request.characterId = characterId;
		NetworkManager.Instance.RequestMessage<CharacterChangeRequest>(
			request, 
			() =>
			{
				ClientCharacter character = m_characterBag.FindCharacter(characterId);
				if (null != character)
				{
					GoogleAnalyticsLS.LogEvent("Action", "CharacterSelect", string.Format("ActionCharacterSelect{0}", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(character.CharacterData.name)));
				}

				m_userProperty.gameCharacter = characterId;

                taskDone(string.Empty);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
			});
	}

	/// <summary>
	/// On failure, besides reporting the error, an alert is shown whose button sends the player
	/// back to the login scene through AutoLogin.
	/// </summary>
	public void UseCharacterExpItem(uint itemId, ulong characterId, Action<string> taskDone)
	{
        UIIndicator.Display(true);
		ItemUseRequest request = new ItemUseRequest();
		request.itemUseInfo = new ItemInfo(itemId, 1);
		request.target = characterId;
		NetworkManager.Instance.RequestMessage<ItemUseRequest, ItemUseResult>(
			request, 
			(ItemUseResult itemUseResult) =>
			{
				ApplyItemEffect((int)itemId, characterId);
                UIIndicator.Display(false);
                taskDone(string.Empty);
			},
			(RequestErrorType error) =>
			{
				UIIndicator.Display(false);
				taskDone(error.ToString());
				PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
				popupViewDelegate.ButtonClicked += (int index) =>
				{
					UserManager.Instance.AutoLogin();
				};
				UIManager.Instance.PopupController.DisplayAlertPopup(string.Format("경험치 포션 사용 실패...\n(타입: {0})", error.ToString()), false, popupViewDelegate);
			});
	}

	/// <summary>
	/// After success applies the item's effect with no target character and removes one unit from
	/// the bag.
	/// </summary>
	public void UseConsumableItem(uint itemId, ulong characterId, Action<string> taskDone)
	{
		ItemUseRequest request = new ItemUseRequest();
		request.itemUseInfo = new ItemInfo(itemId, 1);
		request.target = characterId;
		NetworkManager.Instance.RequestMessage<ItemUseRequest, ItemUseResult>(
			request, 
			(ItemUseResult itemUseResult) =>
			{
				ApplyItemEffect((int)itemId, 0);
                m_itemBag.RemoveItem(itemId, 1);
                taskDone(string.Empty);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
			});
	}

    /// <summary>
    /// Earned gold comes from the server result; taskDone gets the error text and 0 on failure.
    /// </summary>
    public void SellItem(uint dataId, int count, Action<string, int> taskDone)
    {
        ItemSellRequest request = new ItemSellRequest();
        request.targetItemList = new List<ItemInfo>();
        request.targetItemList.Add(new ItemInfo(dataId, (uint)count));

        NetworkManager.Instance.RequestMessage<ItemSellRequest, ItemSellResult>(
            request,
            (ItemSellResult itemSellResult) =>
            {
                Gold += itemSellResult.earnedGold;
                m_itemBag.RemoveItem(dataId, count);

                taskDone(string.Empty, itemSellResult.earnedGold);
            },
            (RequestErrorType error) =>
            {
                taskDone(error.ToString(), 0);
            });
    }


    /// <summary>
    /// pos is sent as given, with slot 1 as the first; equipping slot 1 of deck 1 also makes that
    /// card the profile card.
    /// </summary>
    public void EquipMonsterCard(int deckNumber, int pos, ulong cardId, Action<string> taskDone)
	{
		UIIndicator.Display(true);

		MonsterCardEquipRequest request = new MonsterCardEquipRequest();
		request.deckId = (uint)deckNumber;
		request.cardId = cardId;
		request.pos = (uint)pos;

		NetworkManager.Instance.RequestMessage<MonsterCardEquipRequest>(
			request, 
			() =>
			{
				GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterDeckChange");
				if (deckNumber == 1 && pos == 1)
				{
					ProfileMonsterCardId = cardId;
				}

                m_monsterCardBag.UpdateDeck(deckNumber, pos, cardId);

                taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}
	
	/// <summary>
	/// Sends one unequip request per slot of the deck, with card id 0 and positions 1 through the
	/// slot count, so taskDone runs once for each reply. pos is declared inside the loop, so each
	/// callback captures its own position.
	/// </summary>
	public void AllUnEquipMonsterCard(int deckNumber, Action<string> taskDone)
	{
		List<ClientMonsterCard> deckCards = m_monsterCardBag.GetDeckNumberCards(deckNumber);
		
        for (int i = 0; i < deckCards.Count; i++)
		{
			int pos = i + 1;
			MonsterCardEquipRequest request = new MonsterCardEquipRequest();
			request.deckId = (uint)deckNumber;
			request.cardId = 0;
			request.pos = (uint)pos;

			NetworkManager.Instance.RequestMessage<MonsterCardEquipRequest>(
				request, 
				() =>
				{
					GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterDeckChange");

                    m_monsterCardBag.UpdateDeck(deckNumber, pos, 0);

                    taskDone(string.Empty);

				},
				(RequestErrorType error) =>
				{
					taskDone(error.ToString());
				});
		}

	}

	public void LockMonsterCard(ClientMonsterCard targetMonsterCard, bool isLock, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		MonsterCardLockRequest request = new MonsterCardLockRequest();
		request.cardId = targetMonsterCard.UniqueId;
		request.isLock = isLock;
		
		NetworkManager.Instance.RequestMessage<MonsterCardLockRequest>(
			request, 
			() =>
			{
				targetMonsterCard.SetLocked(isLock);
				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

	/// <summary>
	/// Experience and gold cost are computed locally before sending: each material card gives
	/// feed_exp + level × feed_exp_inc and costs feed_gold, e.g. feed_exp 100, level 5 and
	/// feed_exp_inc 20 give 200. Each item adds its effect value times its count when both item and
	/// effect are found. On success gold is deducted, materials and items removed, and the total,
	/// after the VIP bonus, added to the target.
	/// </summary>
	public void GrowUpMonsterCard(ClientMonsterCard targetMonsterCard, List<ClientMonsterCard> materialMonsterCards, List<ItemInfo> itemInfos, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		
		MonsterCardLevelUpRequest request = new MonsterCardLevelUpRequest();
		request.cardId = targetMonsterCard.UniqueId;

		request.materialList = new List<ulong>();
		int totalFeedExp = 0;
		int price = 0;
		for (int i = 0; i < materialMonsterCards.Count; i++)
		{
			totalFeedExp += materialMonsterCards[i].GradeData.feed_exp + materialMonsterCards[i].Level * materialMonsterCards[i].GradeData.feed_exp_inc;
			price += materialMonsterCards[i].GradeData.feed_gold;
			request.materialList.Add(materialMonsterCards[i].UniqueId);
		}

		if (null != itemInfos)
		{
			for (int i = 0; i < itemInfos.Count; i++)
			{
				{
					ItemData itemData;
					EffectData effectData;
					if (TMonoSingleton<LogicDataManager>.Instance.ItemDataStorage.ItemDataDict.TryGetValue((int)itemInfos[i].dataId, out itemData) &&
						TMonoSingleton<LogicDataManager>.Instance.EffectDataStorage.EffectDataDict.TryGetValue(itemData.effect_ID, out effectData))
					{
						totalFeedExp += (int)(effectData.value * itemInfos[i].count);
					}
				}
			}
			request.itemUseList = itemInfos;
		}
		
		NetworkManager.Instance.RequestMessage<MonsterCardLevelUpRequest>(
			request, 
			() =>
			{
				GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterLevelUp");
				Gold -= price;

				for (int i = 0; i < materialMonsterCards.Count; i++)
				{
					m_monsterCardBag.RemoveMonsterCard(materialMonsterCards[i]);
				}

				if (null != itemInfos)
				{
					for (int i = 0; i < itemInfos.Count; i++)
					{
						m_itemBag.RemoveItem(itemInfos[i].dataId, (int)itemInfos[i].count);
					}
				}

				targetMonsterCard.IncreaseExp(m_vipBag.AttachMonsterCardExpBonus(totalFeedExp));
				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

	public void GradeupMonsterCard(ClientMonsterCard targetMonsterCard, ClientMonsterCard materialMonsterCard, Action<string> taskDone)
	{
		
		UIIndicator.Display(true);

		MonsterCardGradeUpgradeRequest request = new MonsterCardGradeUpgradeRequest();
		request.cardId = targetMonsterCard.UniqueId;
		request.material = materialMonsterCard.UniqueId;

		// Cost is read from the card's grade before GradeUp runs, so the charge is that of the
		// grade the request was sent from.
		int goldCost = targetMonsterCard.GradeData.grade_up_gold;
		
		NetworkManager.Instance.RequestMessage<MonsterCardGradeUpgradeRequest>(
			request, 
			() =>
			{
				GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterGradeUp");
				Gold -= goldCost;
				targetMonsterCard.GradeUp();
				m_monsterCardBag.RemoveMonsterCard(materialMonsterCard);

				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

	/// <summary>
	/// Sold cards are removed and the server's earned gold added only after success.
	/// </summary>
	public void SellMonsterCard(List<ClientMonsterCard> monsterCardList, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		
		MonsterCardSellRequest request = new MonsterCardSellRequest();
		request.targetList = new List<ulong>();
		for (int i = 0; i < monsterCardList.Count; i++)
		{
			request.targetList.Add(monsterCardList[i].UniqueId);
		}
		
		NetworkManager.Instance.RequestMessage<MonsterCardSellRequest, MonsterCardSellResult>(
			request, 
			(MonsterCardSellResult monsterCardSellResult) =>
			{
				for (int i = 0; i < monsterCardList.Count; i++)
				{	
					m_monsterCardBag.RemoveMonsterCard(monsterCardList[i]);
				}
				Gold += monsterCardSellResult.earnedGold;
				
				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

	public void GrowupMonsterCardActiveSkill(ClientMonsterCard targetMonsterCard, Action<string> taskDone)
	{
		UIIndicator.Display(true);
		
		MonsterCardActiveSkillLevelUpRequest request = new MonsterCardActiveSkillLevelUpRequest();
		request.cardId = targetMonsterCard.UniqueId;
		
		NetworkManager.Instance.RequestMessage<MonsterCardActiveSkillLevelUpRequest>(
			request, 
			() =>
			{
				GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterSkillEnhance");

                // Material and gold costs come from the skill's current level entry, read before
                // LevelUp raises it; material slots with id 0 are skipped.
                SkillActiveLevelData levelData = TMonoSingleton<LogicDataManager>.Instance.SkillActiveDataStorage.SkillActiveDataDict[targetMonsterCard.skillActive.GetSkillId()].levelData[targetMonsterCard.skillActive.level];
                for (int i = 0; i < levelData.materialList.Count; i++) {
                    if (levelData.materialList[i].Item1 != 0) {
                        m_itemBag.RemoveItem((uint)levelData.materialList[i].Item1, levelData.materialList[i].Item2);
                    }
                }

                Gold -= levelData.level_up_gold;

                targetMonsterCard.skillActive.LevelUp();
				
				taskDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				taskDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

    /// <summary>
    /// On success removes each non-zero material times count, e.g. 3 per craft with count 4 removes
    /// 12, deducts cost × count gold, then adds the reward items returned by the server.
    /// </summary>
    public void CraftItem(int craftId, int count, Action<string> taskDone)
    {
        UIIndicator.Display(true);

        ItemCraftRequest request = new ItemCraftRequest();
        request.craftId = craftId;
        request.count = count;

        NetworkManager.Instance.RequestMessage<ItemCraftRequest, ItemCraftResult>(
            request,
            (ItemCraftResult result) =>
            {
                GoogleAnalyticsLS.LogEvent("Action", "Item", "ActionItemMakeMaterial");
                CraftData data = TMonoSingleton<LogicDataManager>.Instance.CraftDataStorage.CraftDataDict[craftId];
                for (int i = 0, materialCount = data.materialList.Count; i < materialCount; i++)
                {
                    if (data.materialList[i].Item1 != 0)
                    {
                        m_itemBag.RemoveItem((uint)data.materialList[i].Item1, data.materialList[i].Item2 * count);
                    }
                }

                Gold -= data.cost * count;

                for (int i = result.rewardResult.itemList.Count, j = 0; j < i; j++)
                {
                    m_itemBag.AddItem(result.rewardResult.itemList[j], true, false);
                }

                taskDone(string.Empty);
                UIIndicator.Display(false);
            },
            (RequestErrorType error) =>
            {
                taskDone(error.ToString());
                UIIndicator.Display(false);
            });
    }


    /// <summary>
    /// The profile card id changes locally, through the setter and its event, only after the server
    /// accepts.
    /// </summary>
    public void ChangeProfileMonsterCard(ulong monsterCardId, Action<string> changeCardDone)
	{
		UIIndicator.Display(true);
		UserChangeProfileMonsterCardRequest request = new UserChangeProfileMonsterCardRequest();
		request.monsterCardId = monsterCardId;

		NetworkManager.Instance.RequestMessage<UserChangeProfileMonsterCardRequest>(
			request,
			() =>
			{
				GoogleAnalyticsLS.LogEvent("Action", "Monster", "ActionMonsterReplaceLeader");
				ProfileMonsterCardId = monsterCardId;

				changeCardDone(string.Empty);
				UIIndicator.Display(false);
			},
			(RequestErrorType error) =>
			{
				changeCardDone(error.ToString());
				UIIndicator.Display(false);
			});
	}

    /// <summary>
    /// Truncated percentage of the current level's requirement, e.g. 45 of 120 exp gives 37.5,
    /// shown as 37%.
    /// </summary>
    public string GetCurrentExpPercent()
    {
        int currentLevelExp = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[Level].exp;
        float expPercent = EXP / (float)currentLevelExp;
        string expPercentString = string.Format("{0}%", (int)(expPercent * 100));
        return expPercentString;
    }

	/// <summary>
	/// Returns how far, in percent of one level's bar, gaining exp would move the bar across
	/// levels. Example: 50 of 100 exp and a gain of 80: 130 fills the current bar (adds 50) and
	/// leaves 30; if the next level needs 120, 30 is 25 percent, total 75. Each full level crossed
	/// adds 100, and the loop makes at most MaxLevel minus Level passes.
	/// </summary>
	public float GetWillIncreasedExpPercent(int exp)
	{
		float increasedPercent = 0;
		float currentPercent = 0;

        float currentExp = EXP + exp;
        int currentLevel = Level;

        float currentLevelExp = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[currentLevel].exp;

		currentPercent = (EXP / (float)currentLevelExp) * 100;

		if (currentExp >= currentLevelExp)
		{
			currentExp -= currentLevelExp;
			increasedPercent += (100 - currentPercent);
			currentLevel++;
		}
		for (int level = Level; level < TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.MaxLevel; level++)
		{
            currentLevelExp = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[currentLevel].exp;
			if (currentExp >= currentLevelExp)
			{
				currentExp -= currentLevelExp;
				//증가량에 100 더하기.
				increasedPercent += 100;
                currentLevel++;
			}
			else
			{
				//남은 경험치의 퍼센트만큼 증가량에 더하기.
				currentPercent = (currentExp / currentLevelExp) * 100;
				increasedPercent += currentPercent;
				break;
			}

		}

		return increasedPercent;
	}

    /// <summary>
    /// On success deducts card_deck_cost gold and adds the deck locally.
    /// </summary>
    public void BuyDeck(int deckIndex)
    {
        MonsterCardDeckAddRequest request = new MonsterCardDeckAddRequest();
        request.deckId = (uint)deckIndex;

        NetworkManager.Instance.RequestMessage<MonsterCardDeckAddRequest>(
            request,
            () =>
            {
                Gold -= TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.card_deck_cost;
                UserMonsterCardBag.AddDeck(deckIndex);
            },
            (RequestErrorType error) =>
            {
            });
    }

    /// <summary>
    /// Clears the login screen's default-button flag, then switches to the login scene.
    /// </summary>
    public void AutoLogin()
    {
        UILogin.IsDefaultLoginButtonEnabled = false;
        SceneManager.Instance.ChangeScene(SceneType.kLoginScene);
	}
}
