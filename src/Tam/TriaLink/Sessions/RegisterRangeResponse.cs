namespace Melbenex.TriaLink.Sessions
{
    using Melbenex.TriaLink.Groups;
    using static System.Diagnostics.Debug;

    /// <summary>Interface of an object that can process a register range responses.</summary>
    public interface IRegisterRangeResponseHandler : IServiceResponseHandler, ISessionClaimant  
    {
        /// <summary>
        /// Completion of a register range response.
        /// </summary>
        /// <param name="response">A deserialized UDP packet.</param>
        void OnRegisterRangeResponse(IRegisterRangeResponse response);
    }

    /// <summary>Represents a register session.</summary>
    public interface IRegisterRangeSession : IServiceSession
    {
        /// <summary>
        /// Gets the <see cref="IRegisterRangeResponseHandler"/> associated with this register session.
        /// </summary>
        IRegisterRangeResponseHandler RegisterRangeResponseHandler { get; }

        /// <summary>
        /// Gets the <see cref="TriaLink.RegisterRangeResponse"/> associated with this register session.
        /// </summary>
        IRegisterRangeResponse RegisterRangeResponse { get;}
    }
}
