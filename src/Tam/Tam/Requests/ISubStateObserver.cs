using System.Collections.Generic;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// Tracks the requests of one request destination (the device or an axis) through the states
	/// that the device reports. Maps each request identification to its tracker.
	/// </summary>
	internal interface ISubStateObserver : IDictionary<TamRequestIdentification, RequestTracker> {

		/// <summary>
		/// Handles a state reported by the device for a request of this destination.
		/// </summary>
		/// <param name="state">The state of the destination.</param>
		/// <param name="request">The request affected.</param>
		/// <param name="error">The resolution reported with the state.</param>
		void OnTransition(object state, TamRequest request, TamRequestResolution error);

		/// <summary>
		/// Forgets the tracked requests.
		/// </summary>
		void Reset();
	}
}
