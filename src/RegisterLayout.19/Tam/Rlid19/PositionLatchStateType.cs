#warning The experimental features are enabled
#pragma warning disable 1591

namespace Melbenex.Tam.Rlid19 {
	using Melbenex.TriaLink;
	using System.ComponentModel;
	using Melbenex.Tam;


	/// <summary>
	/// State of the position latch unit
	/// </summary>
	[Description("State of the position latch unit")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24140")]
	public enum PositionLatchStateType {

		/// <summary>
		/// Disabled
		/// </summary>
		[Description("Disabled")]
		Disabled = 0,

		/// <summary>
		/// The latch is preparing
		/// </summary>
		[Description("The latch is preparing")]
		Preparing = 1,

		/// <summary>
		/// Waiting for trigger
		/// </summary>
		[Description("Waiting for trigger")]
		Search = 2,

		/// <summary>
		/// Trigger found
		/// </summary>
		[Description("Trigger found")]
		Found = 3,

		/// <summary>
		/// Trigger preparation error
		/// </summary>
		[Description("Trigger preparation error")]
		Error = 4,

	}
}
