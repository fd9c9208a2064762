/*
 * Keeps a list of open popups, newest last, builds each popup from a prefab under a shared UI
 * root, and sends back-key presses to the popups from newest to oldest. InitializePopupList must
 * run before any other call that touches the list, and SetPopupUIRoot before any Display method,
 * or the popups are created without the intended parent. Each Display method follows the same
 * steps: create from prefab, set depth to the current count, cast to the concrete popup type,
 * attach a view delegate, draw, then register. A popup leaves the list when UIPopupBase raises its
 * static destroyed event, provided AddPopupDestroyedEvent has subscribed this manager.
 */
using System;
using System.Collections.Generic;
using DCClient.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;

/// <summary>
/// Popup管理クラス
/// </summary>
public class UIPopupManager
{
    /// <summary>
    /// Ordered by registration, so the last entry is the most recently opened popup; null until
    /// InitializePopupList runs.
    /// </summary>
    private List<IUIPopUp> m_popupList;
    /// <summary>
    /// Parent transform for every generated popup; stays null until SetPopupUIRoot is called.
    /// </summary>
    private Transform m_popupUIRoot;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public UIPopupManager()
    {
    }

    /// <summary>
    /// 画面に表示されているポップアップの数を取得
    /// </summary>
    public int GetCurrentEnablePopupCount()
    {
        // Counts registered popups, not visible ones; a popup only drops out when the destroyed
        // event removes it or ClearPopups runs.
        return m_popupList.Count;
    }

    public void SetPopupUIRoot(Transform popupUIRoot)
    {
        m_popupUIRoot = popupUIRoot;
    }

    /// <summary>
    /// ポップアップリストの初期化
    /// </summary>
    public void InitializePopupList()
    {
        // Replaces any existing list, so popups tracked before this call are forgotten but not
        // destroyed.
        m_popupList = new List<IUIPopUp>();
    }

    /// <summary>
    /// ポップアップリストの削除イベントを追加
    /// </summary>
    public void AddPopupDestroyedEvent()
    {
        // The event is static, so it keeps this manager reachable until RemovePopupDestroyedEvent
        // runs; subscribing twice makes each destruction call popupDestroyed twice, which the
        // Contains check makes harmless.
        UIPopupBase.PopupDestroyedEvent += popupDestroyed;
    }

    /// <summary>
    /// ポップアップリストの削除イベントを削除
    /// </summary>
    public void RemovePopupDestroyedEvent()
    {
        // Must pair with AddPopupDestroyedEvent; after this, destroyed popups stay in the list and
        // keep counting toward depth.
        UIPopupBase.PopupDestroyedEvent -= popupDestroyed;
    }

    /// <summary>
    /// ポップアップリストの末尾から順にBackKeyイベントを送り、
    /// もしポップアップが閉じられた場合、trueを返す
    /// </summary>
    public bool CheckShoudCloseAPopupAndClose()
    {
        int popupCount = m_popupList.Count;

        // Walks from newest to oldest and stops at the first popup that handles the key. With
        // three popups, if index 2 returns false and index 1 returns true, the method returns true
        // and index 0 is never asked.
        for (int i = popupCount - 1; i >= 0; i--)
        {
            if (m_popupList[i].OnBackPressed() == true)
            {
                return true;
            }
        }

        // Reached when the list is empty or every popup declined the key.
        return false;
    }

    /// <summary>
    /// ポップアップを登録する
    /// </summary>
    private void addPopup(IUIPopUp newPopup)
    {
        // Called only after the popup is drawn, so the depth it received was the count before it
        // was added.
        m_popupList.Add(newPopup);
    }

    public void ClearPopups()
    {
        // Drops every reference without destroying the popup objects themselves.
        m_popupList.Clear();
    }

    /// <summary>
    /// 指定したポップアップを削除する
    /// </summary>
    private void popupDestroyed(IUIPopUp destroyedPopup)
    {
        // Popups that were never registered through this manager also raise the event, and this
        // check makes them a no-op.
        if (m_popupList.Contains(destroyedPopup) == true)
        {
            m_popupList.Remove(destroyedPopup);
        }
    }

    /// <summary>
    /// ポップアップを生成する
    /// </summary>
    /// <param name="type">ポップアップの種類</param>
    private IUIPopUp GeneratePopup(UIPopupType type)
    {
        // The prefab name comes from the enum name minus its first character: kAlert becomes
        // "Alert", giving "Prefabs/PopupUI/UIAlertPopup".
        var prefab = TMonoSingleton<ResourceManager>.Instance.Load<GameObject>(
            string.Format("Prefabs/PopupUI/UI{0}Popup", type.ToString().Remove(0, 1)));
        // Returns the IUIPopUp component on the new instance; a prefab without one yields null and
        // the caller's next call fails.
        return InstantiationHelper.Instantiate(prefab, m_popupUIRoot, false).GetComponent<IUIPopUp>();
    }

    public void DisplayAlertPopup(string body, bool useTwoButton = false, PopupViewDelegate viewDelegate = null, string[] buttonMessage = null, bool ignoreESCKey = false)
    {
        var popup = GeneratePopup(UIPopupType.kAlert);
        // Depth equals the number of popups already registered, so with two open the new one gets
        // 2.
        popup.SetDepth(m_popupList.Count);
        // The as-cast yields null if the prefab's component is another type, and the next line
        // then throws.
        UIAlertPopup alertPopup = popup as UIAlertPopup;
        // A fresh empty delegate stands in when the caller passes none, so the popup always
        // receives a non-null delegate; ignoreESCKey is forwarded as given.
        alertPopup.SetViewDelegate(viewDelegate != null ? viewDelegate : new PopupViewDelegate(), ignoreESCKey);
        // Without caller labels, the two buttons read the localized "Static_cancel" and
        // "Static_Okay" strings, in that order.
        alertPopup.DrawPopup(body, useTwoButton, buttonMessage != null ? buttonMessage : new string[] { TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("Static_cancel"), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("Static_Okay") }, false);
        addPopup(popup);
    }

    public void DisplayLoginAlertPopup(string body, bool useTwoButton, bool isMiddleLeft = false, PopupViewDelegate viewDelegate = null, string[] buttonMessage = null, bool ignoreESCKey = false)
    {
        // Same setup as DisplayAlertPopup but built from the login alert prefab and still cast to
        // UIAlertPopup.
        var popup = GeneratePopup(UIPopupType.kLoginAlert);
        popup.SetDepth(m_popupList.Count);
        UIAlertPopup alertPopup = popup as UIAlertPopup;

        alertPopup.SetViewDelegate(viewDelegate != null ? viewDelegate : new PopupViewDelegate(), ignoreESCKey);
        alertPopup.DrawPopup(body, useTwoButton, buttonMessage != null ? buttonMessage : new string[] { TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("Static_cancel"), TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("Static_Okay") }, false);
        addPopup(popup);
    }

    public void DisplayPurchasePopup(string body, CurrencyType type, int price, PopupViewDelegate viewDelegate = null)
    {
        // Shares the purchase prefab with DisplayFreePurchasePopup; only the draw call differs.
        var popup = GeneratePopup(UIPopupType.kPurchase);
        popup.SetDepth(m_popupList.Count);
        UIPurchasePopup purchasePopup = popup as UIPurchasePopup;

        purchasePopup.SetViewDelegate(viewDelegate != null ? viewDelegate : new PopupViewDelegate(), false);
        purchasePopup.DrawPopup(body, type, price);
        addPopup(popup);
    }

    public void DisplayUpgradeSkillMessagePopup(int nextSkillLevel, string nextSkillDescription, CurrencyType type, int price, PopupViewDelegate viewDelegate)
    {
        var popup = GeneratePopup(UIPopupType.kUpgradeSkillMessage);
        popup.SetDepth(m_popupList.Count);
        UIUpgradeSkillMessagePopup upgradeSkillMessagePopup = popup as UIUpgradeSkillMessagePopup;

        // The caller's delegate is passed through with no empty fallback, unlike
        // DisplayPurchasePopup.
        upgradeSkillMessagePopup.SetViewDelegate(viewDelegate, false);
        upgradeSkillMessagePopup.DrawPopup(nextSkillLevel, nextSkillDescription, type, price);
        addPopup(popup);
    }

    public void DisplayFreePurchasePopup(string body, string description, PopupViewDelegate viewDelegate = null)
    {
        var popup = GeneratePopup(UIPopupType.kPurchase);
        popup.SetDepth(m_popupList.Count);
        UIPurchasePopup purchasePopup = popup as UIPurchasePopup;

        purchasePopup.SetViewDelegate(viewDelegate != null ? viewDelegate : new PopupViewDelegate(), false);
        // Draws the free variant with a description in place of a currency type and price.
        purchasePopup.DrawFreePurchasePopup(body, description);
        addPopup(popup);
    }

    public void DisplaySettingsPopup()
    {
        // No view delegate is attached, so only the popup's own handling runs on button presses.
        var popup = GeneratePopup(UIPopupType.kSettings);
        popup.SetDepth(m_popupList.Count);
        UISettingsPopup settingsPopup = popup as UISettingsPopup;

        settingsPopup.DrawPopup();
        addPopup(popup);
    }

    public void DisplayMailResultPopup(List<RewardInfo> rewards)
    {
        var popup = GeneratePopup(UIPopupType.kMailResult);
        popup.SetDepth(m_popupList.Count);
        UIMailResultPopup mailResultPopup = popup as UIMailResultPopup;

        // The reward list goes straight to the popup; this method does no empty or null check on
        // it.
        mailResultPopup.DrawPopup(rewards);
        addPopup(popup);
    }

    public void DisplayItemInformationPopup(ClientItem item, bool useGoNowButton = true)
    {
        // Uses the same material item prefab as DisplayMaterialItemDescription, but configures it
        // through SetClientItem instead of a view delegate.
        var popup = GeneratePopup(UIPopupType.kMaterialItem);
        popup.SetDepth(m_popupList.Count);
        UIItemInformationPopup itemInformationPopup = popup as UIItemInformationPopup;

        itemInformationPopup.SetClientItem(item, useGoNowButton);
        addPopup(popup);
    }

    public void DisplayUserLevelUpPopup(int level, PopupViewDelegate viewDelegate)
    {
        var popup = GeneratePopup(UIPopupType.kUserLevelUp);
        popup.SetDepth(m_popupList.Count);
        UIUserLevelUpPopup userLevelUpPopup = popup as UIUserLevelUpPopup;

        userLevelUpPopup.SetViewDelegate(viewDelegate, false);
        userLevelUpPopup.DrawPopup(level);
        addPopup(popup);
    }

	public void DisplaySelectFirstCharacterPopup(PopupViewDelegate viewDelegate)
	{
		var popup = GeneratePopup(UIPopupType.kSelectFirstCharacter);
		popup.SetDepth(m_popupList.Count);
		UISelectFirstCharacterPopup selectFirstCharacterPopup = popup as UISelectFirstCharacterPopup;

		// Passes true in the argument that DisplayAlertPopup fills with ignoreESCKey.
		selectFirstCharacterPopup.SetViewDelegate(viewDelegate, true);
		selectFirstCharacterPopup.DrawPopup();
		addPopup(popup);
	}

	public void DisplaySellMonsterCardListPopup(List<ClientMonsterCard> monsterCardList, PopupViewDelegate viewDelegate)
	{
		var popup = GeneratePopup(UIPopupType.kSellMonsterCardList);
		popup.SetDepth(m_popupList.Count);
		UISellMonsterCardListPopup sellMonsterCardListPopup = popup as UISellMonsterCardListPopup;

		// Caller delegate is forwarded unchanged; the sell list is drawn from the given cards.
		sellMonsterCardListPopup.SetViewDelegate(viewDelegate, false);
		sellMonsterCardListPopup.DrawPopup(monsterCardList);
		addPopup(popup);
	}

	public void DisplaySellEquipmentListPopup(List<EquipmentItem> equipmentList, PopupViewDelegate viewDelegate)
	{
		var popup = GeneratePopup(UIPopupType.kSellEquipmentList);
		popup.SetDepth(m_popupList.Count);
		UISellEquipmentListPopup sellEquipmentListPopup = popup as UISellEquipmentListPopup;

		sellEquipmentListPopup.SetViewDelegate(viewDelegate, false);
		sellEquipmentListPopup.DrawPopup(equipmentList);
		addPopup(popup);
	}

	public void DisplayMaterialItemDescription(int materialItemId)
	{
        var popup = GeneratePopup(UIPopupType.kMaterialItem);
		popup.SetDepth(m_popupList.Count);
		UIMaterialItemPopup materialItemPopup = popup as UIMaterialItemPopup;

		// A fresh empty delegate is attached, so the caller cannot observe button presses.
		materialItemPopup.SetViewDelegate(new PopupViewDelegate(), false);
		materialItemPopup.DrawPopup(materialItemId);
		addPopup(popup);
	}

	public void DisplayCraftItemPopup(int materialId)
	{
		var popup = GeneratePopup(UIPopupType.kCraftItem);
		popup.SetDepth(m_popupList.Count);
		UIItemCraftPopup itemCraftPopup = popup as UIItemCraftPopup;

		itemCraftPopup.SetViewDelegate(new PopupViewDelegate(), false);
		itemCraftPopup.DrawPopup(materialId);
		addPopup(popup);
	}

	public void DisplayUserProfilePopup(PlayerInfo playerInfo, UIUserProfilePopup.PopupType popupType = UIUserProfilePopup.PopupType.Nothing)
	{
		var popup = GeneratePopup(UIPopupType.kUserProfile);
		popup.SetDepth(m_popupList.Count);
		UIUserProfilePopup userProfilePopup = popup as UIUserProfilePopup;

		// Only the profile data and the display mode reach the popup; button events go to an empty
		// delegate.
		userProfilePopup.SetViewDelegate(new PopupViewDelegate(), false);
		userProfilePopup.DrawPopup(playerInfo, popupType);
		addPopup(popup);
	}

	public void DisplayAttendancePopup(int dataId, AttendanceData attendanceData, int currentNumber, int continuous, Action viewClosed = null)
	{
		var popup = GeneratePopup(UIPopupType.kAttendance);
		popup.SetDepth(m_popupList.Count);
		UIAttendanceBookPopup attendanceBookPopup = popup as UIAttendanceBookPopup;

		PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
		// Any button index triggers the optional close callback; the null check lets callers omit
		// it.
		popupViewDelegate.ButtonClicked += (int buttonIndex) => {
			if (viewClosed != null)
				viewClosed();
		};

		attendanceBookPopup.SetViewDelegate(popupViewDelegate, false);
		attendanceBookPopup.DrawPopup(dataId, attendanceData, currentNumber, continuous);
		addPopup(popup);
	}

	public void DisplayAttendancePopupForOnce(int dataId, AttendanceData attendanceData, int currentNumber, Action viewClosed = null)
	{
		// The one-time book takes no continuous count, unlike DisplayAttendancePopup.
		var popup = GeneratePopup(UIPopupType.kNewbieAttendanceBook);
		popup.SetDepth(m_popupList.Count);
		UINewbieAttendanceBookPopup attendanceBookPopup = popup as UINewbieAttendanceBookPopup;

		PopupViewDelegate popupViewDelegate = new PopupViewDelegate();
		// Same wrapping as DisplayAttendancePopup: every button press invokes viewClosed if one
		// was given.
		popupViewDelegate.ButtonClicked += (int buttonIndex) => {
			if (viewClosed != null)
				viewClosed();
		};

		attendanceBookPopup.SetViewDelegate(popupViewDelegate, false);
		attendanceBookPopup.DrawPopup(dataId, attendanceData, currentNumber);
		addPopup(popup);
	}

	public void DisplayPurchaseTicketPopup(string body, string description, CurrencyType currencyType, int price, PopupViewDelegate viewDelegate = null)
	{
		var popup = GeneratePopup(UIPopupType.kPurchaseTicket);
		popup.SetDepth(m_popupList.Count);
		UIPurchaseTicketPopup purchaseTicketPopup = popup as UIPurchaseTicketPopup;

		// Falls back to an empty delegate when the caller passes null, as the other purchase
		// popups do.
		purchaseTicketPopup.SetViewDelegate(viewDelegate != null ? viewDelegate : new PopupViewDelegate(), false);
		purchaseTicketPopup.DrawPopup(body, description, currencyType, price);
		addPopup(popup);
	}

	public void DisplayDoNotPurchaseTicketPopup(string body, string description)
	{
		var popup = GeneratePopup(UIPopupType.kDoNotPurchaseTicket);
		popup.SetDepth(m_popupList.Count);
		UIDoNotPurchaseTicketPopup purchaseTicketPopup = popup as UIDoNotPurchaseTicketPopup;

		// The caller cannot attach a delegate here, so the popup gets an empty one.
		purchaseTicketPopup.SetViewDelegate(new PopupViewDelegate(), false);
        purchaseTicketPopup.DrawPopup(body, description);
		addPopup(popup);
	}

	public void DisplayMonsterObjectPopup(string assetName, string monsterTextureName)
	{
		var popup = GeneratePopup(UIPopupType.kMonsterObject);
		popup.SetDepth(m_popupList.Count);
		UIMonsterObjectPopup monsterObjectPopup = popup as UIMonsterObjectPopup;

		monsterObjectPopup.SetViewDelegate(new PopupViewDelegate(), false);
		// Both names are passed to the popup as given; this method only creates and registers it.
		monsterObjectPopup.DrawPopup(assetName, monsterTextureName);
		addPopup(popup);
	}

	public void DisplayRepeatStoryDungeonHistoriesPopup(bool isPlaying, Action okayButtonClicked = null)
	{
		var popup = GeneratePopup(UIPopupType.kRepeatStoryDungeonHistories);
		popup.SetDepth(m_popupList.Count);
		UIRepeatStortDungeonHistoriesPopup repeatStoryDungeonHistoriesPopup = popup as UIRepeatStortDungeonHistoriesPopup;

        repeatStoryDungeonHistoriesPopup.SetViewDelegate(new PopupViewDelegate(), false);
        // The OK callback is passed to DrawPopup, not wired through the view delegate.
        repeatStoryDungeonHistoriesPopup.DrawPopup(isPlaying, okayButtonClicked);
		addPopup(popup);
	}

	public void DisplayRepeatStoryDungeonWaitForChargeStaminaPopup(int requireStamina)
	{
		var popup = GeneratePopup(UIPopupType.kRepeatStoryDungeonWaitForChargeStamina);
		popup.SetDepth(m_popupList.Count);
		UIRepeatStoryDungeonWaitForChargePopup repeatStoryDungeonWaitForChargePopup = popup as UIRepeatStoryDungeonWaitForChargePopup;

		// Passes true in the argument DisplayAlertPopup uses for ignoreESCKey, as
		// DisplaySelectFirstCharacterPopup does.
		repeatStoryDungeonWaitForChargePopup.SetViewDelegate(new PopupViewDelegate(), true);
		repeatStoryDungeonWaitForChargePopup.DrawPopup(requireStamina);
		addPopup(popup);
	}

	public void DisplayContentsDescriptionPopup(string title, string description)
	{
		var popup = GeneratePopup(UIPopupType.kContentsDescription);
		popup.SetDepth(m_popupList.Count);
		UIContentsDescriptionPopup contentsDescriptionPopup = popup as UIContentsDescriptionPopup;

		contentsDescriptionPopup.SetViewDelegate(new PopupViewDelegate(), false);
		// Title and description go to the popup unchanged under an empty delegate.
		contentsDescriptionPopup.DrawPopup(title, description);
		addPopup(popup);
	}

    public void DisplayCBTCouponPopup()
    {
        var popup = GeneratePopup(UIPopupType.kCBTCoupon);
        popup.SetDepth(m_popupList.Count);
        UICBTCouponPopup cBTCouponPopup = popup as UICBTCouponPopup;

        // Takes no arguments; the popup draws itself with no caller data.
        cBTCouponPopup.SetViewDelegate(new PopupViewDelegate(), false);
        cBTCouponPopup.DrawPopup();
        addPopup(popup);
    }

	public void DisplayRankingRewardPopup(int rankingContentsTypeId, string description)
	{
		var popup = GeneratePopup(UIPopupType.kRankingReward);
		popup.SetDepth(m_popupList.Count);
		UIRankingRewardPopup rankingRewardPopup = popup as UIRankingRewardPopup;

		rankingRewardPopup.SetViewDelegate(new PopupViewDelegate(), false);
		// The ranking type id and text go straight to the popup's draw call.
		rankingRewardPopup.DrawPopup(rankingContentsTypeId, description);
		addPopup(popup);
	}

	public void DisplayPurchaseInventorySlotPopup(string description, int numberOfPurchaseSlots, int price, PopupViewDelegate viewDelegate)
	{
		var popup = GeneratePopup(UIPopupType.kPurchaseInventorySlot);
		popup.SetDepth(m_popupList.Count);
		UIPurchaseInventorySlotPopup purchaseInventorySlotPopup = popup as UIPurchaseInventorySlotPopup;

		// The caller's delegate is used with no empty fallback, so a null here reaches the popup
		// as null.
		purchaseInventorySlotPopup.SetViewDelegate(viewDelegate, false);
		purchaseInventorySlotPopup.DrawPopup(description, numberOfPurchaseSlots, price);
		addPopup(popup);
	}

	public void DisplayDungeonRequestFriendPopup(ClientMonsterCard friendCard, PlayerInfo user, PopupViewDelegate viewDelegate)
	{
		var popup = GeneratePopup(UIPopupType.kDungeonRequestFriend);
		popup.SetDepth(m_popupList.Count);
		UIDungeonRequestFriendPopup dungeonRequestFriendPopup = popup as UIDungeonRequestFriendPopup;

		dungeonRequestFriendPopup.SetViewDelegate(viewDelegate, false);
		// Draws the friend's card together with that player's info under the caller's delegate.
		dungeonRequestFriendPopup.DrawPopup(friendCard, user);
		addPopup(popup);
	}
    
    public void DisplayPackageDetailPopup(StorePackageInfo storePackageInfo, PopupViewDelegate viewDelegate)
    {            
        var popup = GeneratePopup(UIPopupType.kPackageDetail);
        popup.SetDepth(m_popupList.Count);
        UIPackageDetailPopup packageDetailPopup = popup as UIPackageDetailPopup;
        
        // Like the other methods that take a delegate without a default, the caller's value is
        // forwarded unchanged.
        packageDetailPopup.SetViewDelegate(viewDelegate, false);
        packageDetailPopup.DrawPopup(storePackageInfo);
        addPopup(popup);        
    }
}
