using PelbeLor.Library;
using UnityEngine;
using WelriMex.Auth;

/// <summary>
/// The login screen: logs in with this device's account, loads the account's landing data and opens the
/// lobby. After UserManager.AutoLogin the default login button stays hidden and the login starts at once.
/// </summary>
public class UILogin : UIBase
{
    // The protocol numbers these kinds without naming them; the game's own account is the only one used here.
    private const int m_kPlatformTypeDC = 1;
    private const int m_kDeviceTypeAndroid = 1;

    public static bool IsDefaultLoginButtonEnabled = true;

    [SerializeField]
    private GameObject m_objectDefaultLoginButton;

    private bool m_isLoggingIn = false;

    public override void Initialize()
    {
        m_isInitialized = true;
    }

    public override void Dispose()
    {

    }

    public override void Open()
    {
        checkInitialize();

        gameObject.SetActive(true);
    }

    public override void Display(int type = 0)
    {
        base.Display(type);

        m_objectDefaultLoginButton.SetActive(IsDefaultLoginButtonEnabled);
        if (false == IsDefaultLoginButtonEnabled)
        {
            login();
        }
    }

    public override void Close()
    {
        gameObject.SetActive(false);
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kLogin;
    }

    public void OnClickDefaultLoginButton()
    {
        login();
    }

    private void login()
    {
        // A second press while the answer is on its way sends nothing.
        if (m_isLoggingIn)
        {
            return;
        }
        m_isLoggingIn = true;
        UIIndicator.Display(true);

        string deviceId = SystemInfo.deviceUniqueIdentifier.Replace("-", string.Empty);

        DcAuthenticationData dcAuthenticationData = new DcAuthenticationData();
        dcAuthenticationData.id = deviceId;

        LoginRequest request = new LoginRequest();
        request.authenticationData = new PlatformAuthenticationData();
        request.authenticationData.platformType = m_kPlatformTypeDC;
        request.authenticationData.payload = DCProtobuffUtil<DcAuthenticationData>.Serialize(dcAuthenticationData);
        request.deviceType = m_kDeviceTypeAndroid;
        request.deviceId = deviceId;

        TMonoSingleton<NetworkManager>.Instance.RequestMessage<LoginRequest, LoginResult>(request, loginSucceed, (RequestErrorType error) =>
        {
            loginFailed(error.ToString());
        });
    }

    private void loginSucceed(LoginResult result)
    {
        if (false == result.isLoginSuccess)
        {
            loginFailed(result.loginErrorCode.ToString());
            return;
        }

        TMonoSingleton<UserManager>.Instance.UserHelperId = result.helpId;
        TMonoSingleton<UserManager>.Instance.RequestUserData((string error) =>
        {
            if (false == string.IsNullOrEmpty(error))
            {
                loginFailed(error);
                return;
            }

            TMonoSingleton<UserManager>.Instance.InitializeUserData();

            m_isLoggingIn = false;
            UIIndicator.Display(false);
            TMonoSingleton<UIManager>.Instance.Open(UIType.kMain);
        });
    }

    private void loginFailed(string error)
    {
        m_isLoggingIn = false;
        UIIndicator.Display(false);

        // The button comes back so that the player can try again.
        IsDefaultLoginButtonEnabled = true;
        m_objectDefaultLoginButton.SetActive(true);
        TMonoSingleton<UIManager>.Instance.PopupController.DisplayAlertPopup(string.Format("Login failed...\n({0})", error));
    }
}
