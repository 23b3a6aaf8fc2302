namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Receives a result once a pending call completes.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// R is limited to Result types, so getStatus is always available.
        /// </summary>
        void onResult(R arg_Result_1);
    }
}
