namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard time span setting.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        // NOTE: Keep in sync with the corresponding Java API.

        /// <summary>
        /// Today only.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// The last 7 days.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time.
        /// </summary>
        AllTime = 3
    }
}
