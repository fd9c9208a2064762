/*
 * Data class holding field raid id, stage, deck id and helper.
 */
namespace WelriMex.Logic
{
    public class BattleFieldRaidEnterRequest
    {
        public uint fieldRaidId;
        public uint stage;
        public uint deckId;
        public ulong helper;
    }
}
