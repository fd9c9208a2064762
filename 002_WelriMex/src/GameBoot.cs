using IgaworksUnityAOS.IgawLiveOpsPopupEventManager;
using PelbeLor.Library;
using UnityEngine;
using WelriMex.Logic;

/// <summary>
/// Starts the game: makes the data tables and the managers, goes to the logo scene and shows the download
/// slideshow there while the asset bundles download, and on its start button goes to the login scene.
/// </summary>
public class GameBoot : MonoBehaviour
{
    private const int m_kStartDownloadStoryTellingDataId = 1;

    [SerializeField]
    private UILoadingSceneDownload m_loadingSceneDownload;

    // The listener of the LiveOps popups (the CBT coupon's web page among them), made once with the SDKs.
    private static LiveOpsPopupEventManager m_liveOpsPopupEventManager;

    private void Start()
    {
        // The boot and its slideshow outlive the change to the logo scene and go when the login scene comes.
        DontDestroyOnLoad(gameObject);

        // Instance makes each one and runs its Initialize; the data tables come first, the managers read them.
        MonoBehaviour[] managers =
        {
            TMonoSingleton<LogicDataManager>.Instance,
            TMonoSingleton<ResourceManager>.Instance,
            TMonoSingleton<AssetBundleDownLoader>.Instance,
            TMonoSingleton<SoundManager>.Instance,
            TMonoSingleton<SystemManager>.Instance,
            TMonoSingleton<NetworkManager>.Instance,
            TMonoSingleton<UIManager>.Instance,
            TMonoSingleton<UserManager>.Instance,
            TMonoSingleton<SocialManager>.Instance,
            TMonoSingleton<StoreManager>.Instance,
            TMonoSingleton<RankingManager>.Instance,
            TMonoSingleton<TutorialManager>.Instance,
            TMonoSingleton<DungeonManager>.Instance,
        };
        TMonoSingleton<UIManager>.Instance.InitializeDelegate();
        if (null == m_liveOpsPopupEventManager)
        {
            m_liveOpsPopupEventManager = new LiveOpsPopupEventManager();
        }

        TMonoSingleton<SceneManager>.Instance.ChangeScene(SceneType.kLogoScene, displayDownloadUI);
    }

    private void displayDownloadUI()
    {
        m_loadingSceneDownload.Initialized();
        m_loadingSceneDownload.SetTaskDoneAction(goToLoginScene);
        m_loadingSceneDownload.DisplayDownloadUI(m_kStartDownloadStoryTellingDataId);
        TMonoSingleton<AssetBundleDownLoader>.Instance.DownloadAll(m_loadingSceneDownload.DrawProgress, loadStrings);
    }

    // The full string set comes from the downloaded bundles; only the boot strings were loaded before.
    private void loadStrings()
    {
        StringBagStorage strings = TMonoSingleton<LogicDataManager>.Instance.StringBagStorage;
        strings.ChangeLanguage(strings.CurrentSupportedLanguage);
    }

    private void goToLoginScene()
    {
        Destroy(gameObject);
        // The login scene shows its login screen.
        TMonoSingleton<SceneManager>.Instance.ChangeScene(SceneType.kLoginScene);
    }
}
