namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents an object that can process a firmware status response.</summary>
    internal interface IFirmwareStatusResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a firmware status response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnFirmwareStatusResponse(IFirmwareStatusResponse response);
    }

    /// <summary>Represents a firmware status session.</summary>
    internal interface IFirmwareStatusSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IFirmwareStatusResponseHandler"/> associated with this register session.
        /// </summary>
        IFirmwareStatusResponseHandler FirmwareStatusResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="IFirmwareStatusResponse"/> associated with this session.
        /// </summary>
        IFirmwareStatusResponse FirmwareStatusResponse { get; }
    }
}
