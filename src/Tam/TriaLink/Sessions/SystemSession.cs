namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Interface of an object that can be claimant of a system test signal session.</summary>
    public interface ITestSignalResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a system test signal command response.
        /// </summary>
        /// <param name="response">The response of a system test signal session.</param>
        void OnTestSignalResponse(ITestSignalResponse response);
    }

    /// <summary>Represents a system test signal session.</summary>
    public interface ITestSignalSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="ITestSignalResponseHandler"/> associated with this test signal session.
        /// </summary>
        ITestSignalResponseHandler TestSignalResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TestSignalResponse"/> associated with this test signal session.
        /// </summary>
        ITestSignalResponse TestSignalResponse { get; }
    }
}
