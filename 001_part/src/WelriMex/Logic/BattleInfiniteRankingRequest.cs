/*
 * Data class holding int start and stop bounds; no range checks here.
 */
namespace WelriMex.Logic
{
    public class BattleInfiniteRankingRequest
    {
        public int start;
        public int stop;
    }
}
