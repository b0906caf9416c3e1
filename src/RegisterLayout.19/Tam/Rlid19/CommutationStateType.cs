#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("State of the commutation")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// State of the commutation
	/// </summary>
	public enum CommutationStateType {
		/// <summary>
		/// Commutation is disabled
		/// </summary>
		[Description("Commutation is disabled")]
		Disabled = 0,
		/// <summary>
		/// Commutation has not been searched yet
		/// </summary>
		[Description("Commutation has not been searched yet")]
		Invalid = 1,
		/// <summary>
		/// Commutation is adjusted externally (Phasing ongoing or TestGenerator)
		/// </summary>
		[Description("Commutation is adjusted externally (Phasing ongoing or TestGenerator)")]
		Phasing = 2,
		/// <summary>
		/// Transition into position tracking mode
		/// </summary>
		[Description("Transition into position tracking mode")]
		PhasingEnd = 3,
		/// <summary>
		/// Commutation is taken from position data
		/// </summary>
		[Description("Commutation is taken from position data")]
		Valid = 4,
		/// <summary>
		/// Commutation is on hold to allow digital encoder saving
		/// </summary>
		[Description("Commutation is on hold to allow digital encoder saving")]
		Hold = 5,
	};
}
#pragma warning restore 1591
