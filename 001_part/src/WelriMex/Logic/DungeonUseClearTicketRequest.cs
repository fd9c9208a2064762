/*
 * Holds a chapter, a stage and a count, all unsigned 32-bit values.
 */
namespace WelriMex.Logic
{
    public class DungeonUseClearTicketRequest
    {
        public uint chapter;
        public uint stage;
        public uint count;
    }
}
