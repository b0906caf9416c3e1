using System;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// A node that TAM requests are sent to: a device, an axis or a Tama virtual machine.
	/// </summary>
	public interface ITamRequestDestination : ITamNode {

		/// <summary>
		/// Occurs when the destination reports a state transition.
		/// </summary>
		event EventHandler<StateTransition> Transition;

		/// <summary>
		/// Gets the station the requests are sent to.
		/// </summary>
		TamStation DestinationStation { get; }

		/// <summary>
		/// Aborts the pending requests of this destination.
		/// </summary>
		void AbortTamRequests();

		/// <summary>
		/// Aborts the pending requests of all destinations of the device.
		/// </summary>
		void AbortAllTamRequests();
	}
}
