namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be claimant of an adress control session.</summary>
    public interface IAddressControlResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an address control responses.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnAddressControlResponse(IAddressControlResponse response);
    }

    /// <summary>Represents an adress control session.</summary>
    /// <inheritdoc cref="AddressControlResponseHandler"/>
    public interface IAddressControlSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IAddressControlResponseHandler"/> associated with this address control session.
        /// </summary>
        IAddressControlResponseHandler AddressControlResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.AddressControlResponse"/> associated with this address control session.
        /// </summary>
        IAddressControlResponse AddressControlResponse { get; }
    }
}
