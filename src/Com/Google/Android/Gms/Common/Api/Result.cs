namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Outcome of a call to the games service, carrying its status.
    /// </summary>
    public interface Result
    {
        /// <summary>
        /// Check this status before reading any other data from the result.
        /// </summary>
        Status getStatus();
    }
}
