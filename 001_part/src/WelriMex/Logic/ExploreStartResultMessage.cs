/*
 * Wraps a single ExploreInfo, the same record type that ExploreDataResultMessage lists.
 */
namespace WelriMex.Logic
{
    public class ExploreStartResultMessage
    {
        public ExploreInfo explore;
    }
}
