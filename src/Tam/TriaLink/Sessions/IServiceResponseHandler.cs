namespace Melbenex.TriaLink.Sessions {

	/// <summary>
	/// Represents a claimant of a service session, i.e. an object to which the responses to
	/// service packets are dispatched.
	/// </summary>
	public interface IServiceResponseHandler : ISessionClaimant { }
}
