namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Represents a UriRead session.</summary>
    public interface IUriReadSession : IServiceSession
    {
        /// <summary>
        /// Gets the response associated with the session.
        /// </summary>
        IUriReadResponse Response { get; }
    }

        /// <summary>Represents a UriWrite session.</summary>
    interface IUriWriteSession : IServiceSession
    {
        /// <summary>
        /// Gets the response associated with the session.
        /// </summary>
        IUriWriteResponse Response { get; }
    }
}
