using System;
using System.ComponentModel;

namespace Melbenex.TriaLink {

	/// <summary>
	/// Selects axes of a drive: bit n selects axis n.
	/// </summary>
	[Flags]
	[Description("Selection of the axes of a drive.")]
	public enum AxisNumbers : byte {
		/// <summary>No axis.</summary>
		None = 0x00,
		/// <summary>The first axis.</summary>
		Axis0 = 0x01,
		/// <summary>The second axis.</summary>
		Axis1 = 0x02,
		/// <summary>Both axes.</summary>
		All = Axis0 | Axis1,
	}

	/// <summary>
	/// Commands of an axis control request; the bits may be combined.
	/// </summary>
	[Flags]
	[Description("Commands of an axis control request.")]
	public enum AxisControlCommands : uint {
		/// <summary>No command.</summary>
		None = 0x00,
		/// <summary>Enables (activates) the axis.</summary>
		Enable = 0x01,
		/// <summary>Disables (deactivates) the axis.</summary>
		Disable = 0x02,
		/// <summary>Resets the errors of the axis.</summary>
		ResetError = 0x04,
		/// <summary>Initializes the axis.</summary>
		Initialize = 0x08,
		/// <summary>Releases a blocked axis.</summary>
		Unblock = 0x10,
		/// <summary>Resets the errors and enables the axis.</summary>
		ResetErrorAndEnable = ResetError | Enable,
		/// <summary>Resets the errors and disables the axis.</summary>
		ResetErrorAndDisable = ResetError | Disable,
		/// <summary>Same as <see cref="Enable"/>.</summary>
		[Browsable(false)]
		Activate = Enable,
		/// <summary>Same as <see cref="Enable"/>.</summary>
		[Browsable(false)]
		OperationEnable = Enable,
		/// <summary>Same as <see cref="ResetError"/>.</summary>
		[Browsable(false)]
		ClearErrors = ResetError,
	}

	/// <summary>
	/// Commands of an address control request.
	/// </summary>
	[Description("Commands of an address control request.")]
	public enum AddressControlCommand : byte {
		/// <summary>Asks the stations to identify themselves.</summary>
		Identify = 0,
		/// <summary>Tells the identified station to assume the given address.</summary>
		AssumeAddress = 1,
		/// <summary>Resets the addresses of the stations.</summary>
		Reset = 2,
	}

	/// <summary>
	/// State of the power bridge switch of a drive.
	/// </summary>
	[Description("State of the power bridge switch.")]
	public enum BridgePowerSwitch : int {
		/// <summary>The power bridge is switched off.</summary>
		Off = 0,
		/// <summary>The power bridge is switched on.</summary>
		On = 1,
		/// <summary>Same as <see cref="Off"/>.</summary>
		[Browsable(false)]
		Disabled = Off,
		/// <summary>Same as <see cref="On"/>.</summary>
		[Browsable(false)]
		Enabled = On,
	}
}
