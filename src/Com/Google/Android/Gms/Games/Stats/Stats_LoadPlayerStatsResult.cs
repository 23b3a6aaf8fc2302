namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;

    /// <summary>
    /// Result of loading the player statistics.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result
    {
        /// <summary>
        /// Inherits getStatus from Result; check it before trusting these stats.
        /// </summary>
        PlayerStats getPlayerStats();
    }
}
