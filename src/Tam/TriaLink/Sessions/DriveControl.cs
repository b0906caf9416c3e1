namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be claimant of an axis control session.</summary>
    public interface IAxisControlResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an axis control responses.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnControlAxisResponse(IAxisControlResponse response);
    }

    /// <summary>Represents an axis control session.</summary>
    public interface IAxisControlSession : ITimedSession
    {
        /// <summary>
        /// Gets the <see cref="IAxisControlResponseHandler"/> associated with this axis control session.
        /// </summary>
        IAxisControlResponseHandler AxisControlResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.AxisControlResponse"/> associated with this axis control session.
        /// </summary>
        IAxisControlResponse AxisControlResponse { get; }
    }

    /// <summary>Interface of an object that can be claimant of a drive control session.</summary>
    public interface IDriveControlResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of an drive control responses.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnControlDriveResponse(IDriveControlResponse response);
    }

    /// <summary>Represents a drive control session.</summary>
    public interface IDriveControlSession : ITimedSession
    {
        /// <summary>
        /// Gets the <see cref="IDriveControlResponseHandler"/> associated with this drive control session.
        /// </summary>
        IDriveControlResponseHandler DriveControlResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.DriveControlResponse"/> associated with this drive control session.
        /// </summary>
        IDriveControlResponse DriveControlResponse { get; }
    }
}
