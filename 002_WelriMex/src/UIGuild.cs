/*
 * Acts as the guild screen's root. It shows either the not-yet-joined view or the guild main view,
 * depending on whether SocialManager holds guild info with a nonzero guildId. Each Display reloads
 * the user's guild from the server before picking a view. A membership flag is stored per user id
 * in PlayerPrefs, and a stored non-member who now has guild info gets a one-time alert that a join
 * request was accepted. Back presses are offered to the main view first, then to the not-joined
 * view, and otherwise close the screen.
 */
using System.Text;
using WelriMex.Data;
using WelriMex.Logic;
using WelriMex.Network;

using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;


public class UIGuild : UIBase
{
    /// <summary>
    /// The membership flag as last saved. LoadUserIsGuildMember reads it from PlayerPrefs and
    /// SaveUserIsGuildMember updates it together with PlayerPrefs.
    /// </summary>
    bool m_isGuildMember;

    public enum ScreenType
    {
        NotYetJoinedGuild,
        MainView,

        Count,
    }
    private ScreenType m_currentScreenType;

    [SerializeField]
    private UIGuildNotYetJoinedGuild m_notYetJoinedGuildView;

    [SerializeField]
    private UIGuildMainView m_guildMainView;

    [SerializeField]
    private UIGuildSelectEmblemIconView m_selectEmblemIconView;

    public override void Initialize()
    {
        m_isInitialized = true;

        m_notYetJoinedGuildView.Initialize();
        m_guildMainView.Initialize();

        // The emblem picker is initialized here but is not disposed in Dispose.
        m_selectEmblemIconView.Initialize();
    }

    public override void Dispose()
    {
        m_notYetJoinedGuildView.Dispose();
        m_guildMainView.Dispose();
    }

    /// <summary>
    /// My guild is loaded again on each visit, so a request accepted since the last one shows the
    /// main view and its message.
    /// </summary>
    public override void Display(int type = 0)
    {
        base.Display(type);

        // The indicator is hidden and the view is chosen whether or not the request returns an
        // error.
        UIIndicator.Display(true);
        TMonoSingleton<SocialManager>.Instance.RequestRoutineGetMyGuildInformation(TMonoSingleton<UserManager>.Instance.UserProperty.uid, (string error) =>
        {
            UIIndicator.Display(false);
            displayGuild(type);
        });
    }

    private void displayGuild(int type)
    {
        // The order is required. The old flag must be loaded before the check and saved only after
        // it; saving first would make the check compare the current state with itself, and the
        // alert would never show.
        LoadUserIsGuildMember();

        checkAcceptedRequestedGuild();

        changeScreen((TMonoSingleton<SocialManager>.Instance.MyGuildInfo == null || TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId == 0
            ? ScreenType.NotYetJoinedGuild
            : ScreenType.MainView), true, type);

        // The saved flag tests only for non-null guild info, while the view choice also treats a
        // guildId of 0 as not joined.
        SaveUserIsGuildMember(TMonoSingleton<SocialManager>.Instance.MyGuildInfo != null);
    }

    void checkAcceptedRequestedGuild()
    {
        if (m_isGuildMember == false && TMonoSingleton<SocialManager>.Instance.MyGuildInfo != null)
        {
            TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(
                TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_acceptedrequestedguild"), false, null, null, false);
        }
    }

    /// <summary>
    /// Picks the view from the guild info already held, with no server request and no acceptance
    /// alert, and then saves the flag.
    /// </summary>
    public void Refresh(int currentScreenType = 0)
    {
        changeScreen(TMonoSingleton<SocialManager>.Instance.MyGuildInfo == null || TMonoSingleton<SocialManager>.Instance.MyGuildInfo.guildId == 0
            ? ScreenType.NotYetJoinedGuild
            : ScreenType.MainView, true, currentScreenType);

        SaveUserIsGuildMember(TMonoSingleton<SocialManager>.Instance.MyGuildInfo != null);
    }

    public void LoadUserIsGuildMember()
    {
        // The key includes the user id. For example, uid 1234 reads "userisguildmember_1234"; a
        // missing key defaults to 0 and counts as not a member.
        m_isGuildMember = PlayerPrefs.GetInt(string.Format("userisguildmember_{0}", TMonoSingleton<UserManager>.Instance.UserProperty.uid), 0) == 1;
    }

    public void SaveUserIsGuildMember(bool isGuildMember)
    {
        m_isGuildMember = isGuildMember;
        PlayerPrefs.SetInt(string.Format("userisguildmember_{0}", TMonoSingleton<UserManager>.Instance.UserProperty.uid), isGuildMember ? 1 : 0);
    }

    /// <summary>
    /// Always returns true, because a back press that no child view uses closes the guild screen.
    /// </summary>
    public override bool OnBackPressed()
    {
        if (m_guildMainView.OnBackPressed() == true)
        {
            return true;
        }

        if (m_notYetJoinedGuildView.OnBackPressed() == true)
        {
            return true;
        }

        Close();
        return true;
    }

    public override void Open()
    {
        checkInitialize();
        // The not-joined view is reset before the screen becomes active, so it opens in its reset
        // state.
        m_notYetJoinedGuildView.ResetView();
        gameObject.SetActive(true);
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kGuild;
    }

    void changeScreen(ScreenType type, bool refresh = false, int tabIndex = 0)
    {
        m_currentScreenType = type;

        // Both views are called every time, with true for one and false for the other, so only the
        // chosen view is shown and both receive the same refresh flag and tab index.
        m_notYetJoinedGuildView.Display(type == ScreenType.NotYetJoinedGuild, refresh, tabIndex);
        m_guildMainView.Display(type == ScreenType.MainView, refresh, tabIndex);
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        Close();
    }

    public UIGuildMainView GetMainView()
    {
        return m_guildMainView;
    }

    public UIGuildSelectEmblemIconView GetSelectEmblemIconView()
    {
        return m_selectEmblemIconView;
    }
}
