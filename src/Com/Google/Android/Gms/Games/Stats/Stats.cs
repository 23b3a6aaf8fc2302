namespace Com.Google.Android.Gms.Games.Stats
{
    using Com.Google.Android.Gms.Common.Api;

    /// <summary>
    /// Loads the statistics of the signed-in player.
    /// </summary>
    public interface Stats
    {
        /// <summary>
        /// Stats are not returned directly; they arrive through the PendingResult.
        /// </summary>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }
}
