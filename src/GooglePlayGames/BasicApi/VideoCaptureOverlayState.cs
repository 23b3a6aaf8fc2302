namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Video capture overlay state.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// State is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Video capture overlay is shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Video capture is started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Video capture is stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// Video capture overlay is dismissed.
        /// </summary>
        Dismissed = 4
    }
}
