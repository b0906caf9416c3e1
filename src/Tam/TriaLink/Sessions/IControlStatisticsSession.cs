namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;

    /// <summary>Represents a control statistics session.</summary>
    public interface IControlStatisticsSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IControlStatisticsResponse"/> associated with this control statistics session.
        /// </summary>
        IControlStatisticsResponse ControlStatisticsResponse { get; }
    }
}
