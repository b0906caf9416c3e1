namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using System;
    using System.ComponentModel;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be a claimant of a register range response.</summary>
    [Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IChecksumResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a register range response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnChecksumResponse(IChecksumResponse response);
    }

    /// <summary>Represents a register session.</summary>
    [Obsolete("Read the desired registers and calculate an MD5 checksum.", true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IChecksumSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IChecksumResponseHandler"/> associated with this register session.
        /// </summary>
        IChecksumResponseHandler ChecksumRangeResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.Sessions.ChecksumResponse"/> associated with this register session.
        /// </summary>
        IChecksumResponse ChecksumRangeResponse { get; }
    }
}
