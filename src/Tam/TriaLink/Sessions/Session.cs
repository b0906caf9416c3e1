namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Represents a session object.</summary>
    public interface ISession
    {
        /// <summary>
        /// Gets the session manager.
        /// </summary>
        SessionManager SessionManager { get; }

        /// <summary>
        /// Gets the claimant of this session.
        /// </summary>
        ISessionClaimant Claimant { get; }

        /// <summary>
        /// Gets the current phase of the sessinon.
        /// </summary>
        SessionPhase Phase { get; }

        /// <summary>
        /// Gets a value indicating whether the session is in progress.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Gets or sets an object that can be used to associate objects with a session.
        /// </summary>
        object ClientObject { get; set; }

        /// <summary>
        /// Deactivates this object to release its network resources.
        /// </summary>
        /// <remarks>
        /// This method can be called by any thread. If the thread that constructed this object
        /// has not returned from its constructor, the construcing thread may stil access this
        /// object a bit longer. However when it eventually returns it cannot call this method
        /// or any member function of this object again.
        /// </remarks>
        void Deactivate();

        /// <summary>
        /// Wait until the response is received.
        /// </summary>
        /// <returns>A value indicating whether the response was received<c>true</c> or a timeout occurred.</returns>
        bool WaitResponse();

        /// <summary>
        /// Wait until the response is received.
        /// </summary>
        /// <returns>A value indicating whether the response was received<c>true</c> or a timeout occurred.</returns>
        bool WaitResponse(int millisecondsTimeout);
    }

    /// <summary>
    /// Represents claimant of a session.
    /// </summary>
    public interface ISessionClaimant
    {
        /// <summary>
        /// Gets a value indicating whether this claimant expects conflicts with other sessions.
        /// </summary>
        bool ExpectConflicts { get; }

        /// <summary>
        /// Called from the receivingf thread when a response wasn't received within 50ms.
        /// </summary>
        void OnSessionTimeout(ISession session);
    }

    /// <summary>
    /// The members are declared so that each with-response phase comes after every without-response
    /// phase; a comparison on declaration order would depend on keeping that layout.
    /// </summary>
    public enum SessionPhase
    {
        InCreation,
        DeactivatingWithoutResponse,
        DeactivatedWithoutResponse,
        Unresponded,
        Responded,
        Reported,
        DeactivatingWithResponse,
        DeactivatedWithResponse,
    }

    /// <summary>
    /// Only a reset is exposed here; clearing the sessions belongs to the implementation.
    /// </summary>
    public interface ISessionManager
    {
        void Reset();
    }
}
