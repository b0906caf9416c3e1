namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Interface of an object that can be claimant of an status session.</summary>
    public interface IStatusResponseHandler : ISessionClaimant
    {
        /// <summary>
        /// Completion of an status response.
        /// </summary>
        /// <param name="response">The response of a status session.</param>
        void OnStatusResponse(IStatusResponse response);
    }

    /// <summary>Represents an status session.</summary>
    public interface IStatusSession : ISession
    {
        /// <summary>
        /// Gets the <see cref="IStatusResponseHandler"/> associated with this status session.
        /// </summary>
        IStatusResponseHandler StatusResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.StatusResponse"/> associated with this status session.
        /// </summary>
        IStatusResponse StatusResponse { get; }
    }
}
