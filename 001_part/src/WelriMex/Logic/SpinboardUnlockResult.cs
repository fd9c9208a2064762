/*
 * Wraps one SpinboardInfo, which stays null unless assigned.
 */
namespace WelriMex.Logic
{
    public class SpinboardUnlockResult
    {
        public SpinboardInfo spinboardInfo;
    }
}
