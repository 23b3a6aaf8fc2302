namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility.  This is primarily used when querying events.
    /// </summary>
    public enum EventVisibility
    {
        // NOTE: Values match constants in the Java API, do not change.

        /// <summary>
        /// The event is not visible to the player.
        /// </summary>
        Hidden = 1 << 0,

        /// <summary>
        /// The event is visible to the player.
        /// </summary>
        Revealed = 1 << 1
    }
}
