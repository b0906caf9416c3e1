namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Represents an object that can process an enable subscription response.</summary>
    public interface IEnableSubscriptionResponseHandler : ISubscriptionResponseHandler, IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an enable subscription response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnEnableSubscriptionResponse(IEnableSubscriptionResponse response);
    }

    /// <summary>Represents an enable subscription session.</summary>
    public interface IEnableSubscriptionSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IEnableSubscriptionResponseHandler"/> associated with this enable subscription session.
        /// </summary>
        IEnableSubscriptionResponseHandler EnableSubscriptionResponseHandler { get; }

        /// <summary>
        /// Gets the response associated with this enable subscription session.
        /// </summary>
        IEnableSubscriptionResponse EnableSubscriptionResponse { get; }
    }
}
