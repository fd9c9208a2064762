/*
 * Fills a player profile popup from a PlayerInfo with the name and level, a profile card, the
 * current character, the spinboard, the cards of deck 1, and the guild and infinite dungeon
 * ranking. DrawPopup sets most of these directly. It starts two coroutines that first show a
 * loading string and then fill in the guild and ranking, either from data already held by
 * SocialManager and RankingManager or from a request callback. RefreshButtonUIs chooses which
 * friend or guild action buttons to show from the PopupType and the viewer's relation to the shown
 * player, and resizes the frame when any button shows. Each button handler sends a request and
 * redraws the popup from the stored m_playerInfo in its callback.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WelriMex.Logic;
using PelbeLor.Library;
using UnityEngine;
using UnityEngine.UI;

public class UIUserProfilePopup : UIPopupBase
{
    /// <summary>
    /// Nothing selects the friend buttons and Guild selects the guild management buttons in
    /// RefreshButtonUIs.
    /// </summary>
    public enum PopupType
    {
        Nothing = 0,
        Guild,

        Count
    }

    [SerializeField]
    private Text m_textName;
    [SerializeField]
    private Text m_textNameShadow;
    [SerializeField]
    private UIMonsterCardSlot m_friendCard;
    [SerializeField]
    private Image m_imageGuildEnblem;
    [SerializeField]
    private Text m_textGuildName;
    [SerializeField]
    private Text m_textGuildNameShadow;
    [SerializeField]
    private Text m_textInfiniteDungeonRanking;
    [SerializeField]
    private Text m_textInfiniteDungeonRankingShadow;
    [SerializeField]
    private Image m_imageCharacterBackground;
    /// <summary>
    /// Indexed by character data id minus one in setCharacter.
    /// </summary>
    [SerializeField]
    private List<Sprite> m_spriteListCharacterBackground;
    [SerializeField]
    private Image m_imageCharacterPortrait;
    [SerializeField]
    private Text m_textCharacterName;
    [SerializeField]
    private Text m_textCharacterNameShadow;
    [SerializeField]
    private Image m_imageSpinboardIcon;
    [SerializeField]
    private Text m_textSpinboardLevel;
    [SerializeField]
    private Text m_textSpinboardLevelShadow;
    [SerializeField]
    private Text m_textSpinboardName;
    [SerializeField]
    private Text m_textSpinboardNameShadow;
    [SerializeField]
    private Image m_imageBottomBackground;
    [SerializeField]
    private Image m_imageFrame;
    /// <summary>
    /// Deck cards fill these slots in order, and slots left over are hidden.
    /// </summary>
    [SerializeField]
    private List<UIMonsterCardSlot> m_monsterCardDeck;

    /// <summary>
    /// Kept from the last DrawPopup so the button handlers and their callbacks know which player to
    /// act on and redraw.
    /// </summary>
    private PlayerInfo m_playerInfo;

    [SerializeField]
    private GameObject m_objectRequestFriendButton;
    [SerializeField]
    private GameObject m_objectAcceptFriendButton;
    [SerializeField]
    private GameObject m_objectRejectFriendButton;
    [SerializeField]
    private GameObject m_objectRemoveFriendButton;

    [SerializeField]
    private GameObject m_objectAcceptGuildMemberButton;
    [SerializeField]
    private GameObject m_objectRejectGuildMemberButton;
    [SerializeField]
    private GameObject m_objectKickGuildMemberButton;
    [SerializeField]
    private GameObject m_objectLeaveGuildMemberButton;

    private void setBottomBackground(bool enable)
    {
        // When buttons are shown, the frame moves down to -31 and grows to 920 tall to make room
        // for the bottom background; otherwise it sits at 13 and is 831 tall.
        m_imageFrame.rectTransform.anchoredPosition = new Vector2(m_imageFrame.rectTransform.anchoredPosition.x, enable ? -31f : 13f);
        m_imageFrame.rectTransform.sizeDelta = new Vector2(m_imageFrame.rectTransform.sizeDelta.x, enable ? 920 : 831.0f);
        m_imageBottomBackground.enabled = enable;
    }

    public void DrawPopup(PlayerInfo playerInfo, PopupType popupType)
    {
        // Stored first, because the button handlers read this field.
        m_playerInfo = playerInfo;

        RefreshButtonUIs(playerInfo, popupType);

        // StartCoroutine runs each coroutine up to its single yield, so the loading text and any
        // cached result are applied during this call; later results come from request callbacks.
        StartCoroutine(requestGuildInfoAndSetUI(playerInfo.uid));

        StartCoroutine(requestInfiniteDungeonRanking(playerInfo.uid));

        // Find gives null when the profile card id is not in the card list, and that null is
        // passed on unchanged.
        var currentMonsterCardInfo = playerInfo.monsterCardInfos.Find(cardInfo => cardInfo.cardId == playerInfo.profileMonsterCardId);
        setUserFriendCard(UserManager.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, currentMonsterCardInfo));

        // For example, level 12 and nickname Rex give "Lv.12 Rex", with the level part colored.
        setUserName(string.Format("<color=#FFCC02FF>Lv.{0}</color> {1}", playerInfo.level, playerInfo.nickname));

        var currentCharacterInfo = playerInfo.characterInfos.Find(info => info.characterId == playerInfo.currentCharacterId);
        // A data id of 0 clears the character area in setCharacter.
        setCharacter((int)currentCharacterInfo.dataId);

        var currentSpinboardInfo = playerInfo.spinboardInfos.Find(boardInfo => boardInfo.spinboardId == playerInfo.currentSpinboardId);
        // Null when no spinboard matches the current id, which clears the spinboard area.
        setSpinboard(currentSpinboardInfo);

        setCurrentMonsterCardDeck(GetCurrentDeckMonsterCards(playerInfo));
    }

    private IEnumerator requestGuildInfoAndSetUI(ulong uid)
    {
        // Shows the loading text until one of the paths below replaces it.
        setWaitForGuildDataUI();

        // Cached data is checked first: a known member whose guild is already stored is shown
        // without any request.
        var memberInfo = SocialManager.Instance.TotalGuildMemberList.Find(info => info.uid == uid);
        if (memberInfo != null)
        {
            GuildInfo guildInfo;
            if (SocialManager.Instance.GuildInfoDict.TryGetValue(memberInfo.guildId, out guildInfo))
            {
                setGuildInformation(guildInfo);
            }
            else
            {
                var guildIdList = new List<ulong>() { memberInfo.guildId };
                SocialManager.Instance.RequestGuildData(guildIdList, (error) =>
                {
                    // Unity's overloaded equality makes this true once the popup object is
                    // destroyed, so a late response does not touch destroyed UI.
                    if (null == gameObject) return;

                    // A guild id the request did not store shows the no-guild state.
                    GuildInfo requestedGuildInfo;
                    // If the guild id was still not stored after the request, the no-guild state
                    // is shown.
                    if (!SocialManager.Instance.GuildInfoDict.TryGetValue(memberInfo.guildId, out requestedGuildInfo))
                    {
                        setNoGuildInformation();
                        return;
                    }

                    setGuildInformation(requestedGuildInfo);
                }, true);
            }
        }
        else
        {
            var uidList = new List<ulong>() { uid };
            SocialManager.Instance.RequestUserGuildData(uidList, (error) =>
            {
                if (null == gameObject) return;

                // The member list is searched again after the response, and a user still without
                // an entry is shown as having no guild.
                memberInfo = SocialManager.Instance.TotalGuildMemberList.Find(info => info.uid == uid);
                if (memberInfo == null)
                {
                    setNoGuildInformation();
                    return;
                }

                setGuildInformation(SocialManager.Instance.GuildInfoDict[memberInfo.guildId]);
            }, true);
        }

        // The only yield, so all the work above runs synchronously inside StartCoroutine.
        yield return null;
    }

    private void setWaitForGuildDataUI()
    {
        setGuildEmblem(null);
        setGuildName(LogicDataManager.Instance.StringBagStorage.GetString("static_loading"));
    }

    private void setNoGuildInformation()
    {
        setGuildEmblem(null);
        setGuildName(LogicDataManager.Instance.StringBagStorage.GetString("static_nothing"));
    }

    private IEnumerator requestInfiniteDungeonRanking(ulong uid)
    {
        setWaitForRankingUI();

        var ranking = RankingManager.Instance.FindPlayerInfiniteDungeonRanking(uid);
        // A ranking of 0 means no ranking is known locally, which sends a request. For example, a
        // ranking of 15 shows the infinite ranking label, " : 15", then the ranking unit string.
        if (ranking != 0)
        {
            setRanking(string.Format("{0} : {1}{2}", LogicDataManager.Instance.StringBagStorage.GetString("static_infiniteranking"), ranking, LogicDataManager.Instance.StringBagStorage.GetString("static_rankingunit")));
        }
        else
        {
            var uidList = new List<ulong>() { uid };
            RankingManager.Instance.RequestPlayerInfiniteRanking(uidList, (error) =>
            {
                if (null == gameObject) return;

                // The "Empty data." error shows no ranking. Any other result falls through to a
                // fresh lookup, which still shows nothing if the value stays 0.
                if (error == "Empty data.")
                {
                    setNoRankingInformation();
                    return;
                }

                var myRanking = RankingManager.Instance.FindPlayerInfiniteDungeonRanking(uid);
                if (myRanking != 0)
                {
                    setRanking(string.Format("{0} : {1}{2}", LogicDataManager.Instance.StringBagStorage.GetString("static_infiniteranking"), myRanking, LogicDataManager.Instance.StringBagStorage.GetString("static_rankingunit")));
                }
                else
                {
                    setNoRankingInformation();
                }
            }, true);
        }

        yield return null;
    }

    private void setWaitForRankingUI()
    {
        setRanking(LogicDataManager.Instance.StringBagStorage.GetString("static_loading"));
    }

    private void setNoRankingInformation()
    {
        setRanking(LogicDataManager.Instance.StringBagStorage.GetString("static_nothing"));
    }

    private void setRanking(string ranking)
    {
        m_textInfiniteDungeonRanking.text = ranking;
        m_textInfiniteDungeonRankingShadow.text = ranking;
    }

    private void setGuildInformation(GuildInfo guildInfo)
    {
        // The guild's emblem number picks an entry in the emblem table, whose resource name is
        // turned into the icon sprite.
        setGuildEmblem(CommonDCUILogic.GetGuildEmblemIcon(LogicDataManager.Instance.GuildEmblemDataStorage.GuildEmblemDataDict[(int)guildInfo.emblem].resource));
        setGuildName(string.Format("{0} : {1}", LogicDataManager.Instance.StringBagStorage.GetString("static_guild"), guildInfo.name));
    }

    private void setUserName(string name)
    {
        m_textName.text = name;
        m_textNameShadow.text = name;
    }

    private void setGuildEmblem(Sprite emblem)
    {
        // The emblem is hidden whenever no sprite is given, as in the loading and no-guild states.
        m_imageGuildEnblem.gameObject.SetActive(null != emblem);
        m_imageGuildEnblem.EnableSprite(emblem);
    }

    private void setUserFriendCard(ClientMonsterCard clientMonsterCard)
    {
        m_friendCard.SetMonsterCard(clientMonsterCard);
        m_friendCard.SetSelectSlotEvent(0, null);
    }

    private void setGuildName(string name)
    {
        m_textGuildName.text = name;
        m_textGuildNameShadow.text = name;
    }

    private void setCharacter(int characterDataId)
    {
        // An id of 0 clears the character area.
        if (characterDataId != 0)
        {
            // Id 1 uses the first background sprite, so the list needs an entry for every
            // character id in use.
            m_imageCharacterBackground.EnableSprite(m_spriteListCharacterBackground[characterDataId - 1]);
            // For example, id 3 loads "Sprites/Characters/char_03".
            m_imageCharacterPortrait.EnableSprite(ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/Characters/char_{0:00}", characterDataId)), true);

            var characterData = LogicDataManager.Instance.CharacterDataStorage.CharacterDataDict[characterDataId];
            var name = LogicDataManager.Instance.StringBagStorage.GetString(characterData.name);
            m_textCharacterName.text = name;
            m_textCharacterNameShadow.text = name;
        }
        else
        {
            m_imageCharacterBackground.DisableSprite();
            m_imageCharacterPortrait.DisableSprite();
            m_textCharacterName.text = string.Empty;
            m_textCharacterNameShadow.text = string.Empty;
        }
    }

    private void setSpinboard(SpinboardInfo spinboardInfo)
    {
        if (spinboardInfo != null)
        {
            // Two lookups are made, the spinboard by data id and then its entry for the current
            // level, so the icon and name shown depend on the level.
            var spinboardLevelData = LogicDataManager.Instance.SpinboardDataStorage.SpinboardDataDict[(int)spinboardInfo.dataId].spinboardLevelDataDict[(int)spinboardInfo.level];
            m_imageSpinboardIcon.EnableSprite(ResourceManager.Instance.Load<Sprite>(string.Format("Sprites/SpinboardIcons/{0}", spinboardLevelData.icon)));

            var level = string.Format("Lv.{0}", spinboardInfo.level);
            m_textSpinboardLevel.text = level;
            m_textSpinboardLevelShadow.text = level;

            var name = LogicDataManager.Instance.StringBagStorage.GetString(spinboardLevelData.name);
            m_textSpinboardName.text = name;
            m_textSpinboardNameShadow.text = name;
        }
        else
        {
            m_imageSpinboardIcon.DisableSprite();
            m_textSpinboardLevel.text = string.Empty;
            m_textSpinboardLevelShadow.text = string.Empty;
            m_textSpinboardName.text = string.Empty;
            m_textSpinboardNameShadow.text = string.Empty;
        }
    }

    private List<ClientMonsterCard> GetCurrentDeckMonsterCards(PlayerInfo playerInfo)
    {
        var result = new List<ClientMonsterCard>();
        // Only entries of deck 1 are used, and each gives one card id. Ids missing from
        // monsterCardInfos are skipped, so the result can be shorter than the deck.
        var currentDecks = playerInfo.monsterCardDeckInfos.FindAll(deckInfo => deckInfo.deckId == 1);
        for (int i = 0; i < currentDecks.Count; ++i)
        {
            var currentMonsterCardInfo = playerInfo.monsterCardInfos.Find(cardInfo => cardInfo.cardId == currentDecks[i].cardId);
            if (currentMonsterCardInfo != null)
            {
                result.Add(UserManager.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, currentMonsterCardInfo));
            }
        }

        return result;
    }

    private void setCurrentMonsterCardDeck(List<ClientMonsterCard> monsterCards)
    {
        // For example, with 5 slots and 3 cards, slots 0 to 2 are filled and shown and slots 3 and
        // 4 are hidden.
        for (int i = 0; i < m_monsterCardDeck.Count; ++i)
        {
            if (i < monsterCards.Count)
            {
                m_monsterCardDeck[i].SetMonsterCard(monsterCards[i]);
                m_monsterCardDeck[i].SetSelectSlotEvent(0, null);
                m_monsterCardDeck[i].gameObject.SetActive(true);
            }
            else
                m_monsterCardDeck[i].gameObject.SetActive(false);
        }
    }

    public void CancelButtonClicked()
    {
        buttonClickEvent(0, true);
    }

    private void RefreshButtonUIs(PlayerInfo playerInfo, PopupType popupTpye)
    {
        // Every button is hidden first, so that a redraw after an action shows only the buttons
        // for the new state.
        disableAllBottomButtons();

        var socialManager = SocialManager.Instance;
        var userManager = UserManager.Instance;

        if (popupTpye == PopupType.Nothing)
        {
            // Viewing your own profile in Nothing mode shows no buttons.
            if (playerInfo.uid != userManager.UserProperty.uid)
            {
                var friendInfo = userManager.FriendBag.FindFriendInfo(playerInfo.uid);
                if (friendInfo != null)
                {
                    // A pending incoming request offers accept and reject, a friend can be
                    // removed, and a rejected or deleted record allows a new request. A request
                    // you already sent shows no button.
                    var state = (FriendState)friendInfo.state;
                    switch (state)
                    {
                        case FriendState.kWaitAccept:
                            m_objectAcceptFriendButton.SetActive(true);
                            m_objectRejectFriendButton.SetActive(true);
                            break;

                        case FriendState.kAccepted:
                            m_objectRemoveFriendButton.SetActive(true);
                            break;

                        case FriendState.kRejected:
                        case FriendState.kDeleted:
                            m_objectRequestFriendButton.SetActive(true);
                            break;

                        case FriendState.kRequested:
                        default:
                            break;
                    }
                }
                else
                    m_objectRequestFriendButton.SetActive(true);
            }
        }
        else if (popupTpye == PopupType.Guild)
        {
            // The viewer counts as master when the guild's admin uid equals the viewer's uid.
            var iAmGuildMaster = (socialManager.MyGuildInfo.admin == userManager.UserProperty.uid);

            if (playerInfo.uid == userManager.UserProperty.uid)
            {
                // On your own profile in guild mode, only a non-master gets the leave button.
                m_objectLeaveGuildMemberButton.SetActive(!iAmGuildMaster);
            }
            else
            {
                // Viewers whose member type is 2 pass this check just like the master. For
                // existing members, though, only the master gets the kick button, while for
                // applicants to the guild either viewer gets accept and reject.
                var iAmGuildAndMemberType = (socialManager.MyGuildMemberInfo.memberType == 2u);
                if (iAmGuildMaster || iAmGuildAndMemberType)
                {
                    var memberInfo = socialManager.MyGuildMemberList.Find(info => info.uid == playerInfo.uid);
                    if (memberInfo != null)
                    {
                        m_objectKickGuildMemberButton.SetActive(iAmGuildMaster);
                    }
                    else
                    {
                        var joinInfo = socialManager.GuildJoinInfoListToMyGuild.Find(info => info.uid == playerInfo.uid);
                        if (joinInfo != null)
                        {
                            m_objectAcceptGuildMemberButton.SetActive(true);
                            m_objectRejectGuildMemberButton.SetActive(true);
                        }
                    }
                }
            }
        }

        // The frame size and bottom background follow whether any button ended up active.
        setBottomBackground(m_objectRequestFriendButton.activeSelf ||
            m_objectAcceptFriendButton.activeSelf ||
            m_objectRejectFriendButton.activeSelf ||
            m_objectRemoveFriendButton.activeSelf ||
            m_objectAcceptGuildMemberButton.activeSelf ||
            m_objectRejectGuildMemberButton.activeSelf ||
            m_objectKickGuildMemberButton.activeSelf ||
            m_objectLeaveGuildMemberButton.activeSelf);
    }

    private void disableAllBottomButtons()
    {
        m_objectRequestFriendButton.SetActive(false);
        m_objectAcceptFriendButton.SetActive(false);
        m_objectRejectFriendButton.SetActive(false);
        m_objectRemoveFriendButton.SetActive(false);
        m_objectAcceptGuildMemberButton.SetActive(false);
        m_objectRejectGuildMemberButton.SetActive(false);
        m_objectKickGuildMemberButton.SetActive(false);
        m_objectLeaveGuildMemberButton.SetActive(false);
    }

    public void OnClickRequestFriendButton()
    {
        if (TMonoSingleton<UserManager>.Instance.FriendBag.AllowRequestFriend(m_playerInfo.uid) == false)
        {
            // The current time is UTC shifted by the global time_offset value, passed to AddHours,
            // to compare with the time a request becomes available.
            var timeOffsetSeconds = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
            var now = System.DateTime.UtcNow.AddHours(timeOffsetSeconds);
            System.DateTime available = TMonoSingleton<UserManager>.Instance.FriendBag.GetFriendAvailableTime(m_playerInfo.uid);
            var intervalTime = available - now;
            var totalHours = intervalTime.TotalHours;

            // The hours left are truncated and then 1 is added, so 2.3 hours shows 3 and 0.4 hours
            // shows 1.
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(string.Format(LogicDataManager.Instance.StringBagStorage.GetString("message_friendnotavailable"), (int)totalHours + 1));
            return;
        }

        // The callback redraws in Nothing mode whatever the error, so the friend buttons reflect
        // the new state.
        SocialManager.Instance.RequestFriendRequest(m_playerInfo.uid, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Nothing);
        });
    }

    public void OnClickAcceptFriendButton()
    {
        // true accepts the request, and the reject handler below passes false to the same call.
        SocialManager.Instance.RequestAcceptFriend(m_playerInfo.uid, true, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Nothing);
        });
    }

    public void OnClickRejectFriendButton()
    {
        SocialManager.Instance.RequestAcceptFriend(m_playerInfo.uid, false, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Nothing);
        });
    }

    public void OnClickRemoveFriendButton()
    {
        SocialManager.Instance.RequestDeleteFriend(m_playerInfo.uid, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Nothing);
        });
    }

    public void OnClickAcceptGuildMemberButton()
    {
        SocialManager.Instance.RequestGuildAppect(m_playerInfo.uid, true, (error) =>
        {
            // The popup redraws in guild mode, and the guild main view is redisplayed at index 2
            // only when the guild UI is current and its screen type equals 2.
            DrawPopup(m_playerInfo, PopupType.Guild);
            if (UIType.kGuild == UIManager.Instance.GetCurrentUI().GetUIType())
            {
                int index = 2;
                if (index == UIManager.Instance.GetCurrentUIScreenType())
                {
                    UIGuild guild = UIManager.Instance.GetUI(UIType.kGuild) as UIGuild;
                    guild.GetMainView().Display(true, true, index);
                }
            }
        });
    }

    public void OnClickRejectGuildMemberButton()
    {
        SocialManager.Instance.RequestGuildAppect(m_playerInfo.uid, false, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Guild);
            if (UIType.kGuild == UIManager.Instance.GetCurrentUI().GetUIType())
            {
                int index = 2;
                if (index == UIManager.Instance.GetCurrentUIScreenType())
                {
                    UIGuild guild = UIManager.Instance.GetUI(UIType.kGuild) as UIGuild;
                    guild.GetMainView().Display(true, true, index);
                }
            }
        });
    }

    public void OnClickKickGuildMemberButton()
    {
        SocialManager.Instance.RequestGuildBan(m_playerInfo.uid, (error) =>
        {
            DrawPopup(m_playerInfo, PopupType.Guild);
            if (UIType.kGuild == UIManager.Instance.GetCurrentUI().GetUIType())
            {
                int index = 2;
                if (index == UIManager.Instance.GetCurrentUIScreenType())
                {
                    UIGuild guild = UIManager.Instance.GetUI(UIType.kGuild) as UIGuild;
                    guild.GetMainView().Display(true, true, index);
                }
            }
        });
    }

    public void OnClickLeaveGuildMemberButton()
    {
        SocialManager.Instance.RequestLeaveGuild((error) =>
        {
            // After leaving, the guild UI is refreshed with 0 and the popup then runs the same
            // path as the cancel button.
            UIGuild guild = UIManager.Instance.GetUI(UIType.kGuild) as UIGuild;
            guild.Refresh(0);
            CancelButtonClicked();
        });
    }
}
