using System.Collections.Generic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lobby: shows the player's nickname, level, gold, cash and stamina, opens the other screens of the
/// scene, keeps the chats that arrive while the chat screen is not shown, and starts the main tutorial
/// due when it is shown.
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

    public override void Initialize()
    {
        // Dispose removes these same handlers.
        UIManager.UIDisplayedEvent += UIOpenedEvent;
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived += onChatReceived;
        m_isInitialized = true;
    }

    public override void Dispose()
    {
        UIManager.UIDisplayedEvent -= UIOpenedEvent;
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived -= onChatReceived;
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
    /// Runs whenever a screen is shown; when it is the lobby, the player's data is drawn again and the main
    /// tutorial due, if any, starts.
    /// </summary>
    public void UIOpenedEvent(UIType type)
    {
        if (UIType.kMain != type)
        {
            return;
        }

        SetUserData();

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
        openScreen(UIType.kGuild);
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

    private void openScreen(UIType type)
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(type);
    }
}
