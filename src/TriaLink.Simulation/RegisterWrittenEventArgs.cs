using System;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Simulation {

	/// <summary>
	/// Parameter for <see cref="SimulatedTriaLinkDeviceStation.RegisterWritten"/> event.
	/// </summary>
	public class RegisterWrittenEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="offset"><see cref="Offset"/></param>
		/// <param name="oldValue"><see cref="OldValue"/></param>
		/// <param name="newValue"><see cref="NewValue"/></param>
		public RegisterWrittenEventArgs(uint offset, TamValue32 oldValue, TamValue32 newValue) {
			// Both values are kept so a handler can see what changed without reading again; Offset
			// is a byte address, so adjacent 32-bit registers differ by 4.
			Offset = offset;
			OldValue = oldValue;
			NewValue = newValue;
		}

		/// <summary>
		/// Gets the byte address of the register written.
		/// </summary>
		public uint Offset { get; }

		/// <summary>
		/// Gets the old value.
		/// </summary>
		public TamValue32 OldValue { get; }

		/// <summary>
		/// Gets the new value.
		/// </summary>
		public TamValue32 NewValue { get; }
	}
}
