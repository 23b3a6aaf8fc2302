namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Video capture mode options.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown capture mode.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Save to a file (no upload).
        /// </summary>
        File = 0,

        /// <summary>
        /// Capture a stream to potentially upload.
        /// </summary>
        Stream = 1
    }
}
