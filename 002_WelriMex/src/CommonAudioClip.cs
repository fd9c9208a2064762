/// <summary>
/// DCAudioClipBox loads each member by its exact name from Sounds/SFX, so renaming a member changes
/// which clip is loaded.
/// </summary>
public enum CommonAudioClip
{
    bt_activeSkill,
    bt_smallButton
}
