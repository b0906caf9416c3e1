namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents an object that can process a firmware range responses.</summary>
    internal interface IFirmwareRangeResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a firmware range response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnFirmwareRangeResponse(IFirmwareRangeResponse response);
    }

    /// <summary>Represents a firmware range session.</summary>
    internal interface IFirmwareRangeSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IFirmwareRangeResponseHandler"/> associated with this register session.
        /// </summary>
        IFirmwareRangeResponseHandler FirmwareRangeResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="IFirmwareRangeResponse"/> associated with this session.
        /// </summary>
        IFirmwareRangeResponse FirmwareRangeResponse { get; }
    }
}
