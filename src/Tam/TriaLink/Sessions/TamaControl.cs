namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Interface of an object that can be claimant of an TAMA control session.</summary>
    public interface ITamaControlResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an TAMA control command response.
        /// </summary>
        /// <param name="response">The response of a TAMA control session.</param>
        void OnControlTamaResponse(ITamaControlResponse response);
    }

    /// <summary>Represents a TAMA control session.</summary>
    public interface ITamaControlSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="ITamaControlResponseHandler"/> associated with this TAMA control session.
        /// </summary>
        ITamaControlResponseHandler TamaControlResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.TamaControlResponse"/> associated with this TAMA control session.
        /// </summary>
        ITamaControlResponse TamaControlResponse { get; }
    }
}
