namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be claimant of an identification session.</summary>
    public interface IIdentificationResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an identification response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnIdentificationResponse(IIdentificationResponse response);
    }

    /// <summary>Represents an identification session.</summary>
    public interface IIdentificationSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IIdentificationResponseHandler"/> associated with this identification session.
        /// </summary>
        IIdentificationResponseHandler IdentificationResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.IdentificationResponse"/> associated with this identification session.
        /// </summary>
        IIdentificationResponse IdentificationResponse { get; }
    }
}
