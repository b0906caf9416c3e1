using System.ComponentModel;

namespace Melbenex.TriaLink {

	/// <summary>
	/// To which extent a drive grants an auxiliary connection (e.g. its USB port) access to the
	/// Tria-Link ring, as set in the drive's <c>General/Parameters/Bridge</c> register.
	/// </summary>
	[Description("Access of auxiliary connections to the Tria-Link ring.")]
	public enum BridgeMode {

		/// <summary>The auxiliary connection is connected to the ring.</summary>
		[Description("The auxiliary connection is connected to the Tria-Link ring.")]
		Connected = 0,

		/// <summary>The ring is closed; the auxiliary connection reaches the ring's stations only through this drive.</summary>
		[Description("The Tria-Link ring is closed to the auxiliary connection.")]
		ClosedRing = 1
	}
}
