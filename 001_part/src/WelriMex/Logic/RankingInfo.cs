/*
 * Holds a 64-bit uid, a signed long ranking and an unsigned score.
 */
namespace WelriMex.Logic
{
    public class RankingInfo
    {
        public ulong uid;
        public long ranking;
        public uint score;
    }
}
