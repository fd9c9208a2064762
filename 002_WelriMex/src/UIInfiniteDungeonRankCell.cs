/*
 * Fills one row of the infinite-dungeon ranking list from a rank, a cleared-stage number and a
 * player's info, and forwards clicks. SetRankData styles the background and rank, sets the profile
 * card slot, the level and nickname and the stage text, then hides the deck button on the local
 * user's own row. Clicking the row reports its rank through the callback given to
 * SetSelectedEvent; clicking the profile card opens that player's profile popup.
 */
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using WelriMex.Logic;

public class UIInfiniteDungeonRankCell : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_rect = null;
    [SerializeField]
    private Image m_imageBackground = null;
    [SerializeField]
    private Sprite m_spriteRankerBackground = null;
    [SerializeField]
    private Sprite m_spriteDefaultBackground = null;
    [SerializeField]
    private Sprite m_spriteIsMeBackground = null;
    [SerializeField]
    private Text m_textRank = null;
    [SerializeField]
    private Text m_textRankShadow = null;    
    [SerializeField]
    private UIMonsterCardSlot m_slot = null;
    [SerializeField]
    private Image m_imagePortrait = null;
    [SerializeField]
    private Text m_textNickname = null;
    [SerializeField]
    private Text m_textNicknameShadow = null;
    [SerializeField]
    private Text m_textStage = null;
    [SerializeField]
    private GameObject m_objectDeckButton = null;

    /// <summary>
    /// Kept from SetRankData so OnClickCell and the card's select event can report this row's rank
    /// and player.
    /// </summary>
    private long m_currentRanking = 0;
    private PlayerInfo m_playerInfo = null;
    /// <summary>
    /// Ranks up to and including this value count as top rankers: rank 3 gets the ranker background
    /// and colored rank, rank 4 the default ones.
    /// </summary>
    private int m_rankerLimitNumber = 3;

    private System.Action<long> m_selected = null;

    public RectTransform GetRect()
    {
        return m_rect;
    }

    public void SetRankData(long ranking, int clearedStageNumber, PlayerInfo playerInfo)
    {
        m_currentRanking = ranking;
        m_playerInfo = playerInfo;

        // A row is the user's own when the player's uid equals the logged-in user's uid.
        bool isMe = TMonoSingleton<UserManager>.Instance.UserProperty.uid == playerInfo.uid;

        setBackground(isMe, ranking);
        setRank(ranking);

        // A zero profile card id means none, so the portrait image is cleared and the slot is not
        // set. Otherwise the card is found among the player's cards and converted with index 0.
        if (playerInfo.profileMonsterCardId != 0)
        {
            MonsterCardInfo monsterCardInfo = playerInfo.monsterCardInfos.Find((MonsterCardInfo card) =>
                {
                    return card.cardId == playerInfo.profileMonsterCardId;
                });

            ClientMonsterCard monsterCard = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.ConvertMonsterCardInfoToClientMonsterCard(0, monsterCardInfo);

            m_slot.SetMonsterCard(monsterCard, false);
            m_slot.SetSelectSlotEvent(0, onSelectUserFriendMonsterCard);
        }
        else
        {
            setPortrait(null);
        }

        setLevelAndNickname(playerInfo.level, playerInfo.nickname);
        setClearedStage(clearedStageNumber);

        m_objectDeckButton.SetActive(!isMe);
    }

    private void setBackground(bool isMe, long rank)
    {
        // The own-row sprite takes precedence over rank, yet setRank still colors a top rank on
        // the user's own row.
        if (isMe)
        {
            m_imageBackground.EnableSprite(m_spriteIsMeBackground);
        }
        else
        {
            m_imageBackground.EnableSprite(rank <= m_rankerLimitNumber ? m_spriteRankerBackground : m_spriteDefaultBackground);
        }
    }

    private void setRank(long rank)
    {
        // Top ranks are wrapped in a rich-text color tag; the text and its shadow get the same
        // string.
        string rankString = rank <= m_rankerLimitNumber ? string.Format("<color=#EAD80FFF>{0}</color>", rank) : string.Format("{0}", rank);
        m_textRank.text = rankString;
        m_textRankShadow.text = rankString;
    }

    private void setPortrait(Sprite sprite)
    {
        m_imagePortrait.EnableSprite(sprite);
    }

    private void setLevelAndNickname(uint level, string nickname)
    {
        // The level is shown after Lv. inside its own color tag, followed by the nickname.
        string nicknameAndLevel = string.Format("<color=#F9B601FF>Lv.{0}</color> {1}", level, nickname);
        m_textNickname.text = nicknameAndLevel;
        m_textNicknameShadow.text = nicknameAndLevel;
    }

    private void setClearedStage(int stage)
    {
        string stageString = string.Format("{0}  <color=#FFED00FF>{1}</color>", TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("static_story_title_Stage"), stage);
        m_textStage.text = stageString;
    }

    public void SetSelectedEvent(System.Action<long> selected)
    {
        m_selected = selected;
    }

    public void OnClickCell()
    {
        // Without a callback nothing happens, not even the click sound.
        if (null != m_selected)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
            m_selected(m_currentRanking);
        }
    }

    /// <summary>
    /// The index and card are ignored; the popup shows the whole stored player.
    /// </summary>
    private void onSelectUserFriendMonsterCard(int index, ClientMonsterCard monsterCard)
    {
        if (null != m_playerInfo)
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayUserProfilePopup(m_playerInfo, UIUserProfilePopup.PopupType.Nothing);
        }
    }
}
