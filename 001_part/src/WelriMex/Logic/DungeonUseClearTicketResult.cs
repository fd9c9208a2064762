/*
 * Wraps a list of RewardResultInfo entries, which stays null until something assigns it.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class DungeonUseClearTicketResult
    {
        public List<RewardResultInfo> rewardResults;
    }
}
