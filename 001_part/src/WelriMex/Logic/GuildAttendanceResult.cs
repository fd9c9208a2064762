/*
 * Holds a single bool isNew flag and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildAttendanceResult
    {
        public bool isNew;
    }
}
