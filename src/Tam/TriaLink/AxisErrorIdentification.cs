using System.ComponentModel;

namespace Melbenex.TriaLink {
	/// <summary>
	/// Error identification of an axis, as reported in the 12-bit axis fields of the merged errors
	/// of a drive. 0 means no error; any other value is the code of the error the axis went into,
	/// as set by the firmware (or the simulation) and shown as a number.
	/// </summary>
	[Description("Error identification for an axis.")]
	public enum AxisErrorIdentification {
		/// <summary>No error encountered.</summary>
		[Description("No errors encountered.")]
		None = 0,

		/// <summary>Same as <see cref="None"/>.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		NoError = None,

		/// <summary>Same as <see cref="None"/>.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		Success = None,
	}
}
