/*
 * Holds signed long start and stop values plus an unsigned rankingType.
 */
namespace WelriMex.Logic
{
    public class GuildRankingRangeRequest
    {
        public long start;
        public long stop;
        public uint rankingType;
    }
}
