/*
 * Holds a single unsigned missionId and no other fields.
 */
namespace WelriMex.Logic
{
    public class MissionClearRequest
    {
        public uint missionId;
    }
}
