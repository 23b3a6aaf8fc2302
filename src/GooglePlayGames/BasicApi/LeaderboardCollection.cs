namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Which set of players a leaderboard query covers.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// All players.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Only players in the user's circles.
        /// </summary>
        Social = 2
    }
}
