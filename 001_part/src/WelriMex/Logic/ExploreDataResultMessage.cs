/*
 * Wraps a list of ExploreInfo entries, which stays null until something assigns it.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class ExploreDataResultMessage
    {
        public List<ExploreInfo> exploreList;
    }
}
