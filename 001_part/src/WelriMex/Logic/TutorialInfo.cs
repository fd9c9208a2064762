/*
 * Pairs an unsigned tutorialId with a signed int state.
 */
namespace WelriMex.Logic
{
    public class TutorialInfo
    {
        public uint tutorialId;
        public int state;
    }
}
