namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where data is read from when querying the service.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Use cached data when present, else ask the network.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Always ask the network.
        /// </summary>
        ReadNetworkOnly
    }
}
