/// <summary>
/// Enum whose only member, kNone, has the value zero, which is also its default value.
/// </summary>
public enum SlotEvent
{
    kNone,
}
