/// <summary>
/// Spin board level values: NONE is a board not built yet, BASIC its first level.
/// </summary>
public enum BoardType
{
    NONE = 0,
    BASIC = 1,
}
