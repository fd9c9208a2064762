using System;
using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;
using WelriMex.Logic;

/// <summary>
/// The lobby: shows the player's nickname, level, gold, cash and stamina with its refill countdown, opens the
/// other screens of the scene (menus the account level locks stay grey and closed), keeps the chats that arrive
/// while the chat screen is not shown, and when shown starts the main tutorial due and the popups waiting for the
/// lobby: the first character pick, attendance and level-ups. After landing it re-sends a purchase validation
/// that a crash left unsent.
/// </summary>
public class UIMain : UIBase
{
    /// <summary>
    /// Chats that arrived while the chat screen was not shown; UIChat shows and empties it when displayed.
    /// </summary>
    public static List<ChatEntity> recentChatEntityList = new List<ChatEntity>();

    [SerializeField]
    private Text m_textNickname;
    [SerializeField]
    private Text m_textLevel;
    [SerializeField]
    private Text m_textGold;
    [SerializeField]
    private Text m_textCash;
    [SerializeField]
    private Text m_textStamina;
    [SerializeField]
    private Text m_textStaminaTime;
    // Named in the prefab as account.plist's open/lock lists name it.
    [SerializeField]
    private GameObject m_objectGuildButton;
    [SerializeField]
    private GameObject m_objectNewMailMark;
    [SerializeField]
    private GameObject m_objectCBTCouponButton;
    // The first pick offers only the free characters; the other changes the played one.
    [SerializeField]
    private UICharacterSelection m_firstCharacterSelection;
    [SerializeField]
    private UICharacterSelection m_characterSelection;

    private const string m_kCBTCouponFinishedKey = "inputcbtcouponfinished";

    private bool m_isUserDataChanged;
    private List<int> m_displayingLevelUpPopupLevels = new List<int>();

    public override void Initialize()
    {
        // Dispose removes these same handlers.
        UIManager.UIDisplayedEvent += UIOpenedEvent;
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived += onChatReceived;
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        userManager.StaminaChanged += onUserDataChanged;
        userManager.GoldChanged += onUserDataChanged;
        userManager.CashChanged += onUserDataChanged;
        userManager.UpdateNextAddStaminaRemainingTime += drawStaminaRemainingTime;
        UserManager.LevelUpPopupLevelAdded += displayLevelUpPopups;
        DCEvent.CheckPopupMailEvent += drawNewMailMark;
        m_isInitialized = true;

        resendPendingPurchaseValidation();
    }

    public override void Dispose()
    {
        UIManager.UIDisplayedEvent -= UIOpenedEvent;
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived -= onChatReceived;
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        userManager.StaminaChanged -= onUserDataChanged;
        userManager.GoldChanged -= onUserDataChanged;
        userManager.CashChanged -= onUserDataChanged;
        userManager.UpdateNextAddStaminaRemainingTime -= drawStaminaRemainingTime;
        UserManager.LevelUpPopupLevelAdded -= displayLevelUpPopups;
        DCEvent.CheckPopupMailEvent -= drawNewMailMark;
    }

    // The handlers on static events go with the lobby.
    private void OnDestroy()
    {
        Dispose();
    }

    public override void Open()
    {
        checkInitialize();

        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kMain;
    }

    /// <summary>
    /// The lobby is the bottom screen: the back key leaves it open.
    /// </summary>
    public override bool OnBackPressed()
    {
        return IsActive();
    }

    /// <summary>
    /// Runs whenever a screen is shown; when it is the lobby, the player's data is drawn again, the menus follow
    /// the level, the popups waiting for the lobby show and the main tutorial due, if any, starts.
    /// </summary>
    public void UIOpenedEvent(UIType type)
    {
        if (UIType.kMain != type)
        {
            return;
        }

        SetUserData();
        TMonoSingleton<UIManager>.Instance.ActiveMenu();
        displayLobbyPopups();

        if (false == TMonoSingleton<TutorialManager>.Instance.IsTutorial())
        {
            TMonoSingleton<TutorialManager>.Instance.DoTutorial(TMonoSingleton<TutorialManager>.Instance.CheckMainTutorial());
        }
    }

    public void SetUserData()
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        int maxStamina = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[userManager.Level].energy;

        m_textNickname.text = userManager.Nickname;
        m_textLevel.text = string.Format("Lv.{0}", userManager.Level);
        m_textGold.text = string.Format("{0:N0}", userManager.Gold);
        m_textCash.text = string.Format("{0:N0}", userManager.Cash);
        m_textStamina.text = string.Format("{0}/{1}", userManager.Stamina, maxStamina);
        m_objectCBTCouponButton.SetActive("done" != PlayerPrefs.GetString(m_kCBTCouponFinishedKey));
        drawNewMailMark();
    }

    // A stamina, gold or cash change redraws the lobby once the frame's changes are done (a reward changes stamina before the level).
    private void onUserDataChanged(int value)
    {
        m_isUserDataChanged = true;
    }

    private void Update()
    {
        if (m_isUserDataChanged)
        {
            m_isUserDataChanged = false;
            SetUserData();
        }
    }

    // Seconds until the next stamina point; none at the cap.
    private void drawStaminaRemainingTime(long seconds)
    {
        m_textStaminaTime.text = seconds > 0 ? CommonDCUILogic.GetRemainingTimeString(seconds) : string.Empty;
    }

    private void drawNewMailMark()
    {
        m_objectNewMailMark.SetActive(TMonoSingleton<UserManager>.Instance.PostBag.PostBox.Count > 0);
    }

    // A validation cached before a crash (the store paid, the server did not credit yet) is sent again; success
    // clears the cache.
    private void resendPendingPurchaseValidation()
    {
        StoreManager storeManager = TMonoSingleton<StoreManager>.Instance;
        PurchaseValidationRequest request = storeManager.GetValidationRequestMessage(TMonoSingleton<UserManager>.Instance.UserProperty.uid);
        if (null != request)
        {
            storeManager.RequestPurchaseValidation(request, (string error) =>
            {
                if (string.IsNullOrEmpty(error) && IsActive())
                {
                    SetUserData();
                }
            });
        }
    }

    // What waits for the lobby: a new account picks its first character; the landing's attendance books show
    // once; each queued level-up shows.
    private void displayLobbyPopups()
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        UIPopupManager popupController = TMonoSingleton<UIManager>.Instance.PopupController;
        if (userManager.UserProperty.isNewbie && false == m_firstCharacterSelection.gameObject.activeSelf)
        {
            PopupViewDelegate viewDelegate = new PopupViewDelegate();
            viewDelegate.ButtonClicked += (int index) => openCharacterSelection(m_firstCharacterSelection);
            popupController.DisplaySelectFirstCharacterPopup(viewDelegate);
        }

        if (userManager.shouldDisplayingAttendanceView)
        {
            userManager.shouldDisplayingAttendanceView = false;
            foreach (int dataId in userManager.AttendanceRewardResult.Keys)
            {
                if (userManager.UserProperty.isNewbie)
                {
                    popupController.DisplayAttendancePopupForOnce(dataId, new AttendanceData(), 0);
                }
                else
                {
                    popupController.DisplayAttendancePopup(dataId, new AttendanceData(), 0, 0);
                }
            }
        }

        displayLevelUpPopups();
    }

    private void displayLevelUpPopups()
    {
        if (false == IsActive())
        {
            return;
        }

        m_isUserDataChanged = true;

        foreach (int level in TMonoSingleton<UserManager>.Instance.ShouldDisplayingLevelUpPopupLevels.ToArray())
        {
            if (m_displayingLevelUpPopupLevels.Contains(level))
            {
                continue;
            }

            m_displayingLevelUpPopupLevels.Add(level);
            PopupViewDelegate viewDelegate = new PopupViewDelegate();
            viewDelegate.ButtonClicked += (int index) =>
            {
                m_displayingLevelUpPopupLevels.Remove(level);
                TMonoSingleton<UserManager>.Instance.RemoveShouldDisplayingLevelUpPopupLevel(level);
                TMonoSingleton<UIManager>.Instance.ActiveMenu();
            };
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayUserLevelUpPopup(level, viewDelegate);
        }
    }

    private void openCharacterSelection(UICharacterSelection selection)
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        selection.gameObject.SetActive(true);
        selection.Initailize();
        selection.SetUserGold(userManager.Gold);
        selection.SetUserCash(userManager.Cash);
    }

    public void OnClickCharacterButton()
    {
        openCharacterSelection(m_characterSelection);
    }

    public void OnClickCharacterSelectionCloseButton()
    {
        m_characterSelection.gameObject.SetActive(false);
    }

    /// <summary>
    /// The first pick unlocks the free character and plays it; a change plays an owned one.
    /// </summary>
    public void OnClickCharacterSelectButton()
    {
        UserManager userManager = TMonoSingleton<UserManager>.Instance;
        bool isFirst = m_firstCharacterSelection.gameObject.activeSelf;
        UICharacterSelection selection = isFirst ? m_firstCharacterSelection : m_characterSelection;
        int dataId = selection.GetCurrentCharacterDataId();
        Action<string> changed = (string error) =>
        {
            if (string.IsNullOrEmpty(error))
            {
                userManager.UserProperty.isNewbie = false;
                selection.gameObject.SetActive(false);
            }
        };

        // An unowned character is bought from the currency shop instead (UICharacterSelection's purchase buttons).
        Action<string> change = (string error) =>
        {
            DCClient.Data.ClientCharacter character = userManager.CharacterBag.FindCharacter(dataId);
            if (string.IsNullOrEmpty(error) && null != character)
            {
                userManager.RequestChangeCharacter(character.CharacterId, changed);
            }
        };

        if (isFirst)
        {
            userManager.RequestCharacterUnlock(dataId, true, false, change);
        }
        else
        {
            change(string.Empty);
        }
    }

    public void OnClickCBTCouponButton()
    {
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayCBTCouponPopup();
    }

    private void onChatReceived(ChatEntity entity)
    {
        IUI currentUI = TMonoSingleton<UIManager>.Instance.GetCurrentUI();
        if (null == currentUI || UIType.kChat != currentUI.GetUIType())
        {
            recentChatEntityList.Add(entity);
        }
    }

    public void OnClickTowerButton()
    {
        openScreen(UIType.kTower);
    }

    public void OnClickShopButton()
    {
        openScreen(UIType.kShop);
    }

    public void OnClickCurrencyButton()
    {
        openScreen(UIType.kCurrency);
    }

    public void OnClickMonsterCardDeckButton()
    {
        openScreen(UIType.kMonsterCardDeck);
    }

    public void OnClickFriendButton()
    {
        openScreen(UIType.kFriend);
    }

    public void OnClickGuildButton()
    {
        openScreen(UIType.kGuild, m_objectGuildButton.name);
    }

    public void OnClickPostBoxButton()
    {
        openScreen(UIType.kPostBox);
    }

    public void OnClickCaveButton()
    {
        openScreen(UIType.kCave);
    }

    public void OnClickHouseButton()
    {
        openScreen(UIType.kHouse);
    }

    public void OnClickAdventureGuildButton()
    {
        TMonoSingleton<UIManager>.Instance.OpenAdventureGuild(null);
    }

    public void OnClickChatButton()
    {
        openScreen(UIType.kChat);
    }

    // A menu that the account row of the player's level lists as locked does not open.
    private void openScreen(UIType type, string menuName = null)
    {
        AccountData accountData = TMonoSingleton<LogicDataManager>.Instance.AccountDataStorage.AccountDataDict[TMonoSingleton<UserManager>.Instance.Level];
        if (null != menuName && Array.IndexOf(accountData.lock_contents, menuName) >= 0)
        {
            return;
        }

        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(type);
    }
}
