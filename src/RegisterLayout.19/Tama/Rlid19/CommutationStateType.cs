namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Commutation state enumeration.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum CommutationStateType {

		/// <summary>
		/// Axis is disabled
		/// </summary>
		Disabled = 0,

		/// <summary>
		/// Phasing is required
		/// </summary>
		Invalid = 1,

		/// <summary>
		/// Phasing
		/// </summary>
		Phasing = 2,

		/// <summary>
		/// End of phasing
		/// </summary>
		PhasingEnd = 3,

		/// <summary>
		/// Axis is ready
		/// </summary>
		Valid = 4,

		/// <summary>
		/// Axis is enabled but holding position with PI controllers
		/// </summary>
		Hold = 5
	}
}
