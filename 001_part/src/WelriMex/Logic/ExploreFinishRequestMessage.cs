namespace WelriMex.Logic
{
    public class ExploreFinishRequestMessage
    {
        public int exploreId;
        public bool isCash;
    }
}
