/// <summary>
/// The attendance book shown by the attendance popups.
/// </summary>
public class AttendanceData
{
}
