/// <summary>
/// Kind of a queued renderer step (RendererInfo.rendererType).
/// </summary>
public enum RendererType
{
    Creature,
    Monster,
    Func,
    PayLine,
    ComboIcon,
    HighLight,
    MonsterCard,
}
