public partial class SocialManager {
    /// <summary>
    /// One candidate in the friend recommendation pool, keyed by uid; numberOfRecommended counts
    /// how often it was handed out and isFriend moves it behind the others when sorting.
    /// </summary>
    private class RecommendFriendData
    {
        public ulong uid;
        public int numberOfRecommended;
        public bool isFriend;

        public RecommendFriendData(ulong uid)
        {
            this.uid = uid;
            numberOfRecommended = 0;
            isFriend = false;
        }

        public void Recommend()
        {
            ++numberOfRecommended;
        }
    }

    /// <summary>
    /// Same role for guild candidates; isRequested is set once the user has a pending join request
    /// to that guild.
    /// </summary>
    private class RecommendGuildData
    {
        public ulong uid;
        public int numberOfRecommended;
        public bool isRequested;

        public RecommendGuildData(ulong uid)
        {
            this.uid = uid;
            numberOfRecommended = 0;
            isRequested = false;
        }

        public void Recommend()
        {
            ++numberOfRecommended;
        }
    }
}
