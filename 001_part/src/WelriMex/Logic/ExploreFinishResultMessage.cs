/*
 * Wraps one RewardResultInfo reference, which stays null unless it is assigned.
 */
namespace WelriMex.Logic
{
    public class ExploreFinishResultMessage
    {
        public RewardResultInfo rewardResult;
    }
}
