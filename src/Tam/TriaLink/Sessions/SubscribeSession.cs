namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents an object that can process a subscribe response.</summary>
    public interface ISubscribeResponseHandler : ISubscriptionResponseHandler, IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a subscribe response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnSubscribeResponse(ISubscribeResponse response);
    }

    /// <summary>Represents a subscription session.</summary>
    public interface ISubscribeSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="ISubscribeResponseHandler"/> associated with this register session.
        /// </summary>
        ISubscribeResponseHandler SubscribeResponseHandler { get; }

        /// <summary>
        /// Gets the response associated with this register session.
        /// </summary>
        ISubscribeResponse SubscribeResponse { get; }
    }
}
