namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Source for injected position used in commutation.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum CommutationSource {

		/// <summary>
		/// Use encoder 0 for commutation.
		/// </summary>
		Encoder0 = 0,

		/// <summary>
		/// Use encoder 1 for commutation.
		/// </summary>
		Encoder1 = 1
	}
}
