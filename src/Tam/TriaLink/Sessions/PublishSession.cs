namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents an object that can process a publish response.</summary>
    public interface IPublishResponseHandler : ISubscriptionResponseHandler, IServiceResponseHandler, ISessionClaimant   
    {
        /// <summary>
        /// Completion of a publish response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnPublishResponse(IPublishResponse response);
    }

    /// <summary>Represents a publish session.</summary>
    public interface IPublishSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IPublishResponseHandler"/> associated with this publish session.
        /// </summary>
        IPublishResponseHandler PublishResponseHandler { get; }

        /// <summary>
        /// Gets the response associated with this publish session.
        /// </summary>
        IPublishResponse PublishResponse { get; }
    }
}
