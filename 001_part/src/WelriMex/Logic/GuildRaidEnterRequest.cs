/*
 * Holds chapter, stage and deckId as unsigned ints, plus a 64-bit helper.
 */
namespace WelriMex.Logic
{
    public class GuildRaidEnterRequest
    {
        public uint chapter;
        public uint stage;
        public uint deckId;
        public ulong helper;
    }
}
