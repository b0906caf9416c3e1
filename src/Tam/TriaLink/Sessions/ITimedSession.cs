namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents a timed service session object.</summary>
    public interface ITimedSession : IServiceSession
    {
        /// <summary>
        /// Gets the timed response.
        /// </summary>
        /// <inheritdoc cref="ServiceResponse"/>
        ITimedResponse TimedResponse { get; }

        /// <summary>
        /// Gets the rule selector.
        /// </summary>
        /// <inheritdoc cref="ServiceResponse"/>
        object RuleSelector { get; }
    }
}
