using System.Diagnostics;

namespace Melbenex.Kithara.Base {
	/// <summary>
	/// The current state of a handler routine.
	/// </summary>
	[DebuggerDisplay("State: Requested = {" + nameof(Requested) + "}, Performed = {" + nameof(Performed) + "}, Error = {" + nameof(Error) + "}")]
	public struct HandlerState {
		/// <summary>
		/// The number of arranged call-backs (interrupts).
		/// </summary>
		public uint Requested;
		/// <summary>
		/// The number of called call-backs (interrupts).
		/// </summary>
		public uint Performed;
		/// <summary>
		/// The current state of the call back filter.
		/// </summary>
		public uint State;
		/// <summary>
		/// Error code means last occured...
		/// </summary>
		public ErrorCode Error;
	}
}
