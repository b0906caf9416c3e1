namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Represents an object that can process a reset subscriptions response.</summary>
    public interface IResetSubscriptionsResponseHandler : IServiceResponseHandler, ISessionClaimant   
    {
        /// <summary>
        /// Completion of a reset subscription response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnResetSubscriptionsResponse(IResetSubscriptionsResponse response);
    }

    /// <summary>Represents a subscription session.</summary>
    public interface IResetSubscriptionsSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IResetSubscriptionsResponseHandler"/> associated with this reset subscription session.
        /// </summary>
        IResetSubscriptionsResponseHandler ResetSubscriptionsResponseHandler { get; }

        /// <summary>
        /// Gets the response associated with this reset subscription session.
        /// </summary>
        IResetSubscriptionsResponse ResetSubscriptionsResponse { get; }
    }
}
