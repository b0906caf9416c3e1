namespace Melbenex.Tam.Requests {

	/// <summary>
	/// The states a TAM request passes through, in this order.
	/// </summary>
	public enum TamRequestState {

		/// <summary>The request was sent and waits to be executed, e.g. by a schedule.</summary>
		Waiting = 0,

		/// <summary>The destination executes the request.</summary>
		Executing = 1,

		/// <summary>Same as <see cref="Executing"/>.</summary>
		Execute = Executing,

		/// <summary>The destination follows the request, e.g. a coupled or continuous motion.</summary>
		Complying = 2,

		/// <summary>The destination has executed the request.</summary>
		Executed = 3,

		/// <summary>The request has ended; <see cref="TamRequest.Termination"/> tells how.</summary>
		Terminated = 4,
	}
}
