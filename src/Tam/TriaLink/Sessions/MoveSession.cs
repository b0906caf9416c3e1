namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can be claimant of a move command session.</summary>
    public interface IMoveCommandResponseHandler : IServiceResponseHandler, ISessionClaimant
    {
        /// <summary>
        /// Completion of a move command response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnMoveCommandResponse(IMoveResponse response);
    }

    /// <summary>Represents a move session.</summary>
    public interface IMoveSession : ITimedSession
    {
        /// <summary>
        /// Gets the <see cref="IMoveCommandResponseHandler"/> associated with this move session.
        /// </summary>
        IMoveCommandResponseHandler MoveCommandResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="MoveResponse"/> associated with this move session.
        /// </summary>
        IMoveResponse MoveCommandResponse { get; }
    }
}
