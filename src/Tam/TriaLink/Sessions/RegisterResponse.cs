namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be claimant of a register response.</summary>
    public interface IRegisterResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a register response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnRegisterResponse(IRegisterResponse response);
    }

    /// <summary>Represents a register session.</summary>
    public interface IRegisterSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IRegisterResponseHandler"/> associated with this register session.
        /// </summary>
        IRegisterResponseHandler RegisterResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="IRegisterResponse"/> associated with this register session.
        /// </summary>
        IRegisterResponse RegisterResponse { get; }
    }
}
