/*
 * Draws one guild row in the join list and passes its button clicks to the owner. SetGuildInfo
 * caches the guild and fills the emblem, level-coloured name, level label, master nickname and
 * member count from the logic tables and SocialManager. updateButtonUIs then picks the register or
 * cancel button by checking the player's pending join requests. The three Set...ButtonEvent
 * methods store callbacks that the click handlers call with the cached guild, and Refresh redraws
 * from that cache.
 */
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;
using WelriMex.Logic;

public class UIGuildRegisterGuildCell : MonoBehaviour
{
    [SerializeField] private Image m_imageEmblemIcon;
    [SerializeField] private Text m_textRank;
    [SerializeField] private Text m_textRankShadow;
    [SerializeField] private Text m_textName;
    [SerializeField] private Text m_textNameShadow;
    [SerializeField] private Text m_textMasterNickname;
    [SerializeField] private Text m_textNumberOfGuildMembers;
    [SerializeField] private Image m_imageRegisterButton;
    [SerializeField] private Sprite m_spriteEnableRegisterButton;
    [SerializeField] private Sprite m_spriteDisableRegisterButton;
    [SerializeField] private Text m_textRegisterButton;
    [SerializeField] private Text m_textRegisterButtonShadow;
    [SerializeField] private GameObject m_objectRegisterButton;
    [SerializeField] private GameObject m_objectCancelButton;

    /// <summary>
    /// Last guild passed to SetGuildInfo; it stays null until then, and click handlers pass it on
    /// as is.
    /// </summary>
    private WelriMex.Logic.GuildInfo m_currentGuildInfo = null;
    private GuildJoinInfo m_currentGuildJoinInfo = null;

    private System.Action<WelriMex.Logic.GuildInfo> m_infomationButtonEvent;
    private System.Action<WelriMex.Logic.GuildInfo> m_registerButtonEvent;
    private System.Action<WelriMex.Logic.GuildInfo> m_cancelButtonEvent;

    public void Display(bool display)
    {
        gameObject.SetActive(display);
    }

    /// <summary>
    /// Redraws the cached guild so changed join requests or join limits show up; does nothing
    /// before the first SetGuildInfo.
    /// </summary>
    public void Refresh()
    {
        if(null != m_currentGuildInfo)
        {
            SetGuildInfo(m_currentGuildInfo);
        }
    }

    /// <summary>
    /// The emblem id, the admin's player id and the computed level must all be keys in their
    /// tables. The member count reads current/max, e.g. 12 members at a level allowing 20 gives
    /// "12/20".
    /// </summary>
    public void SetGuildInfo(GuildInfo guildInfo)
    {
        m_currentGuildInfo = guildInfo;

        int level = CommonDCUILogic.CalculateGuildLevel(guildInfo.point);

        setEmblemIcon(CommonDCUILogic.GetGuildEmblemIcon(LogicDataManager.Instance.GuildEmblemDataStorage.GuildEmblemDataDict[(int)guildInfo.emblem].resource));
        string nameString = string.Format("<color=#FFB005FF>Lv.{0}</color> {1}", level, guildInfo.name);
        setGuildName(nameString);
        setGuildLevel(level);
        setGuildMasterNickname(string.Format("{0} : {1}", LogicDataManager.Instance.StringBagStorage.GetString("static_guildmaster"), SocialManager.Instance.PlayerDict[guildInfo.admin].nickname));
        setNumberOfGuildMembers((int)guildInfo.member, LogicDataManager.Instance.GuildDataStorage.GuildLevelDataDict[level].member_max);

        updateButtonUIs();
    }

    private void setEmblemIcon(Sprite sprite)
    {
        m_imageEmblemIcon.EnableSprite(sprite, true, 0.37f);
    }

    private void setGuildName(string nameString)
    {
        m_textName.text = nameString;
        m_textNameShadow.text = nameString;
    }

    private void setGuildLevel(int level)
    {
        string text = string.Format("Lv.{0}", level);

        m_textRank.text = text;
        m_textRankShadow.text = text;
    }

    private void setGuildMasterNickname(string masterNicknameString)
    {
        m_textMasterNickname.text = masterNicknameString;
    }

    private void setNumberOfGuildMembers(int current, int total)
    {
        m_textNumberOfGuildMembers.text = string.Format("{0}/{1}", current, total);
    }

    private void updateButtonUIs()
    {
        // A pending join request for this guild means the row offers cancel instead of register.
        GuildJoinInfo guildJoinInfo = SocialManager.Instance.MyGuildJoinInfos.Find((GuildJoinInfo joinInfo) => { return joinInfo.guildId == m_currentGuildInfo.guildId; });

        bool isCanceled = (null != guildJoinInfo) ? true : false;

        m_objectRegisterButton.SetActive(!isCanceled);
        m_objectCancelButton.SetActive(isCanceled);

        // The register button stays active when CanRequestJoinGuild is false. Only its sprite and
        // grey text change, and a click still reaches the callback.
        if (false == isCanceled)
        {
            m_imageRegisterButton.EnableSprite(SocialManager.Instance.CanRequestJoinGuild() ? m_spriteEnableRegisterButton : m_spriteDisableRegisterButton);

            string registerButtonTextString = LogicDataManager.Instance.StringBagStorage.GetString("button_requestregisterguild");
            m_textRegisterButton.text = registerButtonTextString;
            m_textRegisterButton.color = SocialManager.Instance.CanRequestJoinGuild() ? Color.white : Color.gray;
            m_textRegisterButtonShadow.text = registerButtonTextString;
        }
    }

    public void SetInformationButtonEvent(System.Action<WelriMex.Logic.GuildInfo> informationButtonEvent)
    {
        m_infomationButtonEvent = informationButtonEvent;
    }

    public void SetRegisterButtonEvent(System.Action<WelriMex.Logic.GuildInfo> registerButtonEvent)
    {
        m_registerButtonEvent = registerButtonEvent;
    }

    public void SetCancelButtonEvent(System.Action<WelriMex.Logic.GuildInfo> cancelButtonEvent)
    {
        m_cancelButtonEvent = cancelButtonEvent;
    }

    /// <summary>
    /// Each handler does nothing, not even the sound, when no callback is set.
    /// </summary>
    public void OnClickInfomationButton()
    {
        if(null != m_infomationButtonEvent)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);
            m_infomationButtonEvent.Invoke(m_currentGuildInfo);
        }
    }

    public void OnClickRegisterButton()
    {
        if(null != m_registerButtonEvent)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);
            m_registerButtonEvent.Invoke(m_currentGuildInfo);
        }
    }

    public void OnClickCancelButton()
    {
        if(null != m_cancelButtonEvent)
        {
            TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton), null, 1f, -1f, false, 0f);
            m_cancelButtonEvent.Invoke(m_currentGuildInfo);
        }
    }
}
