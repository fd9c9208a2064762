/// <summary>
/// Declares an enum that defines no named values.
/// </summary>
public enum CreaturePropertyRendererType
{
}
