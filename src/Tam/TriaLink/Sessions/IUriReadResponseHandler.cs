namespace Melbenex.TriaLink.Sessions {
    /// <summary>
	/// A handler for URI read responses.
	/// </summary>
	/// <seealso cref="ISessionClaimant" />
	/// <seealso cref="IServiceResponseHandler" />
	public interface IUriReadResponseHandler : IServiceResponseHandler, ISessionClaimant {

        /// <summary>
        /// Called when an URI read response has been dispatched.
        /// </summary>
        void OnUriReadResponse(IUriReadResponse response);
    }
}
