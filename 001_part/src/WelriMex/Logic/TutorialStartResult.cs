/*
 * Holds one TutorialInfo and one RewardResultInfo, the latter in material.
 */
namespace WelriMex.Logic
{
    public class TutorialStartResult
    {
        public TutorialInfo tutorial;
        public RewardResultInfo material;
    }
}
