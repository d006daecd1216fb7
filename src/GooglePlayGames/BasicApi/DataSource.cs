namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines a policy for where to load data from.
    /// </summary>
    public enum DataSource {
        /// <summary>
        /// Loads from the device's internal cache if the cache data is
        /// considered valid (the default). If the cache data is
        /// considered stale, the data is instead loaded from the server.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Loads from the server, and overwrites stale or fresh
        /// data in the cache with the new information.
        /// </summary>
        ReadNetworkOnly
    }
}
