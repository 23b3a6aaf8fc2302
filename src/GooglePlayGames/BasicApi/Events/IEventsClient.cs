namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Google play games events client which is used to query event state, and
    /// increment events on the server.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events from the server using the specified retrieval
        /// strategy.
        /// </summary>
        /// <param name="source">Data source to use for operation.</param>
        /// <param name="callback">Results callback.</param>
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the specified event from the server using the configured
        /// retrieval strategy.
        /// </summary>
        /// <param name="source">Data source to use for operation.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="callback">Results callback.</param>
        void FetchEvent(DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Convenience method to increment the specified event to the server.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
