/// <summary>
/// The scenes the game changes between; the Unity scene name is the member name without its leading 'k'.
/// </summary>
public enum SceneType
{
    kLogoScene,
    kLoginScene,
    kGame
}
