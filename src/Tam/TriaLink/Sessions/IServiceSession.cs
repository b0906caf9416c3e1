namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Represents a service session object.</summary>
    public interface IServiceSession : ISession
    {
        /// <summary>
        /// Gets the response command handler.
        /// </summary>
        IServiceResponseHandler ServiceResponseHandler { get; }

        /// <summary>
        /// Gets the service response.
        /// </summary>
        IServiceResponse ServiceResponse { get; }

    }
}
