/*
 * Wraps one RewardResultInfo in resultInfo, which stays null unless assigned.
 */
namespace WelriMex.Logic
{
    public class GuildAttendanceRewardResult
    {
        public RewardResultInfo resultInfo;
    }
}
