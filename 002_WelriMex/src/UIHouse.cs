/*
 * A lobby house screen that acts as a hub. Each button plays the small-button sound and asks
 * UIManager to open the mission, story mission, craft item or inventory screen. The close button
 * hides the screen itself. Initialize only sets the initialized flag, and Open calls
 * checkInitialize before it activates the object.
 */
using PelbeLor.Library;

public class UIHouse : UIBase
{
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
    }

    public void Refresh()
    {

    }

    public override void Close()
    {
        gameObject.SetActive(false);
        // The closed event is sent after deactivation, so listeners are told only once the screen
        // is already hidden.
        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kHouse;
    }

    public override bool OnBackPressed()
    {
        return base.OnBackPressed();
    }

    public void OnClickCloseButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        Close();
    }

    public void OnClickMissionButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));

        TMonoSingleton<UIManager>.Instance.Open(UIType.kMission);
    }

    public void OnClickStoryMissionButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kStoryMission);
    }

    public void OnClickCraftItemButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kCraftItem);
    }

    public void OnClickInventoryButton()
    {
        TMonoSingleton<SoundManager>.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(LobbyAudioClipType.bt_smallButton));
        TMonoSingleton<UIManager>.Instance.Open(UIType.kInventory);
    }
}
