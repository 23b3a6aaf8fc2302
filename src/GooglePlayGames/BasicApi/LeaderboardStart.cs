namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard start option for loading of scores.
    /// </summary>
    public enum LeaderboardStart
    {
        // NOTE: Keep in sync with the corresponding Java API.

        /// <summary>
        /// Display the top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Display the player-centered scores.
        /// </summary>
        PlayerCentered = 2
    }
}
