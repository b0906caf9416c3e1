namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Interface of an object that can be claimant of a startup control session.</summary>
    public interface IStartupControlResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a startup control responses.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnStartupControlResponse(IStartupControlResponse response);
    }

    /// <summary>Represents a startup control session.</summary>
    public interface IStartupControlSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IStartupControlResponseHandler"/> associated with this startup control session.
        /// </summary>
        IStartupControlResponseHandler StartupControlResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.StartupControlResponse"/> associated with this startup control session.
        /// </summary>
        IStartupControlResponse StartupControlResponse { get; }
    }
}
