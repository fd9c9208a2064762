/*
 * Declares an empty class, so its instances carry no fields.
 */
namespace WelriMex.Logic
{
    public class AttendanceInfo
    {
    }
}
