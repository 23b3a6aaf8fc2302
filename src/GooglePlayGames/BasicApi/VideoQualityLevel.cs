namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Video quality level options.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown quality.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// 240p standard quality.
        /// </summary>
        SD = 0,

        /// <summary>
        /// 720p high quality.
        /// </summary>
        HD = 1,

        /// <summary>
        /// 1080p high quality.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// 1440p full HD quality.
        /// </summary>
        FullHD = 3
    }
}
