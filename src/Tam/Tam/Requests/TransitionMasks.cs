using System;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// The transition flags of the merged states a device reports (bits 26 to 31 of the merged
	/// states word): each flag tells that the state of that part of the device changed.
	/// </summary>
	[Flags]
	public enum TransitionMasks : uint {

		/// <summary>No state changed.</summary>
		None = 0,

		/// <summary>The state of the isochronous Tama program changed.</summary>
		IsochronousTamaProgram = 1u << 26,

		/// <summary>The state of the asynchronous Tama program changed.</summary>
		AsynchronousTamaProgram = 1u << 27,

		/// <summary>The state of the first axis changed.</summary>
		Axis0 = 1u << 28,

		/// <summary>The state of the second axis changed.</summary>
		Axis1 = 1u << 29,

		/// <summary>The state of the device changed.</summary>
		Device = 1u << 30,

		/// <summary>Any state changed.</summary>
		Any = IsochronousTamaProgram | AsynchronousTamaProgram | Axis0 | Axis1 | Device,
	}
}
