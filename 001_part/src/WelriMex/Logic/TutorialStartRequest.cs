/*
 * Holds a single unsigned tutorialId and no other fields.
 */
namespace WelriMex.Logic
{
    public class TutorialStartRequest
    {
        public uint tutorialId;
    }
}
